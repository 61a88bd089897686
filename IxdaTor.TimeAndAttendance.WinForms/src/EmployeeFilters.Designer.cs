using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Customization;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraLayout.ViewInfo;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.Util;
using IxdaTor.WinForms;
using static IxdaTor.WinForms.ControlExtensions;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    [ToolboxItem(true)]
    public class EmployeeFilters : XtraUserControl
    {
        //Control overrides dispose to clean up the component list.
protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        internal LayoutControl layoutControlMain;
        internal CheckEdit checkEditAllowSpecificSorter5Only;
        internal DataItemComboBox dataItemComboBoxAllowedSorter5;
        internal DataItemComboBox dataItemComboBoxAllowedCompany;
        internal DataItemComboBox dataItemComboBoxAllowedBranch;
        internal CheckEdit checkEditAllowSpecificCompanyOnly;
        internal CheckEdit checkEditAllowSpecificBranchOnly;
        internal DataItemComboBox dataItemComboBoxAllowedSorter4;
        internal CheckEdit checkEditAllowSpecificSorter4Only;
        internal DataItemComboBox dataItemComboBoxAllowedSorter3;
        internal CheckEdit checkEditAllowSpecificSorter3Only;
        internal CheckEdit checkEditAllowSpecificSorter2Only;
        internal DataItemComboBox dataItemComboBoxAllowedSorter2;
        internal CheckEdit checkEditAllowSpecificSorter1Only;
        internal DataItemComboBox dataItemComboBoxAllowedSorter1;
        internal LayoutControlGroup layoutControlGroupMain;
        internal LayoutControlItem layoutControlItemAllowSpecificCompanyOnly;
        internal LayoutControlItem layoutControlItemAllowedCompany;
        internal LayoutControlItem layoutControlItemAllowSpecificBranchOnly;
        internal LayoutControlItem layoutControlItemAllowedBranch;
        internal LayoutControlItem layoutControlItemAllowSpecificSorter1Only;
        internal LayoutControlItem layoutControlItemAllowedSorter1;
        internal LayoutControlItem layoutControlItemAllowSpecificSorter2Only;
        internal LayoutControlItem layoutControlItemAllowedSorter2;
        internal LayoutControlItem layoutControlItemAllowSpecificSorter3Only;
        internal LayoutControlItem layoutControlItemAllowedSorter3;
        internal LayoutControlItem layoutControlItemAllowSpecificSorter4Only;
        internal LayoutControlItem layoutControlItemAllowedSorter4;
        internal LayoutControlItem layoutControlItemAllowSpecificSorter5Only;
        internal LayoutControlItem layoutControlItemAllowedSorter5;
        public EmployeeFilters()
        {
            InitializeComponent();
            //Inizializza i contenuti delle combobox; sorter dinamici
            if (Ws.Session != null)
            {
                dataItemComboBoxAllowedBranch.Fill<DbBranch>(Ws.Session, true);
                dataItemComboBoxAllowedCompany.Fill<DbCompany>(Ws.Session, true);
                for (var idx = 1; idx <= 5; idx++)
                    DataItemComboBoxAllowedSorter(idx).Fill(DbSorter.GetBySorterIndex(Ws.Session, idx), true);
            }

            Localize();
        }
        /// <summary>
        /// Restituisce i DataItemComboBox dell'elenco.
        /// </summary>
        public DataItemComboBox DataItemComboBoxAllowedSorter(int index) => this.GetAllControls<DataItemComboBox>().Single(o => o.Name == dataItemComboBoxAllowedSorter1.Name.TrimEndDigits() + index.ToString());
        /// <summary>
        /// Rinfresca gli abilitamenti dei controlli.
        /// </summary>
        public void RefreshEnableds()
        {
            this.SuspendDrawing();
            try
            {
                //Impiegati
                checkEditAllowSpecificBranchOnly.Enabled = Enabled;
                dataItemComboBoxAllowedBranch.Enabled = Enabled && checkEditAllowSpecificBranchOnly.Checked;
                checkEditAllowSpecificCompanyOnly.Enabled = Enabled;
                dataItemComboBoxAllowedCompany.Enabled = Enabled && checkEditAllowSpecificCompanyOnly.Checked;
                //Sorter dinamici;
                for (var idx = 1; idx <= 5; idx++)
                {
                    CheckEditAllowSpecificSorterOnly(idx).Enabled = Enabled;
                    DataItemComboBoxAllowedSorter(idx).Enabled = Enabled && CheckEditAllowSpecificSorterOnly(idx).Checked;
                }
            }
            finally
            {
                this.ResumeDrawing();
            }
        }
        private void CheckEditAllowSpecific_CheckedChanged(object sender, EventArgs e) => RefreshEnableds();
        /// <summary>
        /// Restituisce i CheckEdit del sorter dell'elenco.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        private CheckEdit CheckEditAllowSpecificSorterOnly(int index)
        {
            var controlName = checkEditAllowSpecificSorter1Only.Name.Replace(1.ToString(), index.ToString());
            return this.GetAllControls<CheckEdit>().Single(o => o.Name == controlName);
        }
        /// <summary>
        /// Effettua le operazioni necessarie per la localizzazione dei controlli di questa maschera.
        /// </summary>
        private void Localize()
        {
            checkEditAllowSpecificBranchOnly.Text = Local.GetString("Sucursal");
            checkEditAllowSpecificCompanyOnly.Text = Local.GetString("Empresa");
            if (Runtime.IsRunning())
                for (var i = 1; i <= 5; i++)
                    CheckEditAllowSpecificSorterOnly(i).Text = Ws.Settings.SorterName(i);
        }
        private void Me_Layout(object sender, LayoutEventArgs e)
        {
            MaximumSize = new System.Drawing.Size(0, (dataItemComboBoxAllowedCompany.Height + layoutControlItemAllowedCompany.Padding.Top + layoutControlItemAllowedCompany.Padding.Bottom) * 7);
        }

        private void InitializeComponent()
        {
            layoutControlMain = new DevExpress.XtraLayout.LayoutControl();
            checkEditAllowSpecificSorter5Only = new DevExpress.XtraEditors.CheckEdit();
            dataItemComboBoxAllowedSorter5 = new DataItemComboBox();
            dataItemComboBoxAllowedCompany = new DataItemComboBox();
            dataItemComboBoxAllowedBranch = new DataItemComboBox();
            checkEditAllowSpecificCompanyOnly = new DevExpress.XtraEditors.CheckEdit();
            checkEditAllowSpecificBranchOnly = new DevExpress.XtraEditors.CheckEdit();
            dataItemComboBoxAllowedSorter4 = new DataItemComboBox();
            checkEditAllowSpecificSorter4Only = new DevExpress.XtraEditors.CheckEdit();
            dataItemComboBoxAllowedSorter3 = new DataItemComboBox();
            checkEditAllowSpecificSorter3Only = new DevExpress.XtraEditors.CheckEdit();
            checkEditAllowSpecificSorter2Only = new DevExpress.XtraEditors.CheckEdit();
            dataItemComboBoxAllowedSorter2 = new DataItemComboBox();
            checkEditAllowSpecificSorter1Only = new DevExpress.XtraEditors.CheckEdit();
            dataItemComboBoxAllowedSorter1 = new DataItemComboBox();
            layoutControlGroupMain = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItemAllowSpecificCompanyOnly = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemAllowedCompany = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemAllowSpecificBranchOnly = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemAllowedBranch = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemAllowSpecificSorter1Only = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemAllowedSorter1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemAllowSpecificSorter2Only = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemAllowedSorter2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemAllowSpecificSorter3Only = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemAllowedSorter3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemAllowSpecificSorter4Only = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemAllowedSorter4 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemAllowSpecificSorter5Only = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemAllowedSorter5 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)layoutControlMain).BeginInit();
            layoutControlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)checkEditAllowSpecificSorter5Only.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataItemComboBoxAllowedSorter5.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataItemComboBoxAllowedCompany.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataItemComboBoxAllowedBranch.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditAllowSpecificCompanyOnly.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditAllowSpecificBranchOnly.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataItemComboBoxAllowedSorter4.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditAllowSpecificSorter4Only.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataItemComboBoxAllowedSorter3.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditAllowSpecificSorter3Only.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditAllowSpecificSorter2Only.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataItemComboBoxAllowedSorter2.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditAllowSpecificSorter1Only.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataItemComboBoxAllowedSorter1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupMain).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemAllowSpecificCompanyOnly).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemAllowedCompany).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemAllowSpecificBranchOnly).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemAllowedBranch).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemAllowSpecificSorter1Only).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemAllowedSorter1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemAllowSpecificSorter2Only).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemAllowedSorter2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemAllowSpecificSorter3Only).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemAllowedSorter3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemAllowSpecificSorter4Only).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemAllowedSorter4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemAllowSpecificSorter5Only).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemAllowedSorter5).BeginInit();
            SuspendLayout();
            // 
            // layoutControlMain
            // 
            layoutControlMain.AutoSize = true;
            layoutControlMain.Controls.Add(checkEditAllowSpecificSorter5Only);
            layoutControlMain.Controls.Add(dataItemComboBoxAllowedSorter5);
            layoutControlMain.Controls.Add(dataItemComboBoxAllowedCompany);
            layoutControlMain.Controls.Add(dataItemComboBoxAllowedBranch);
            layoutControlMain.Controls.Add(checkEditAllowSpecificCompanyOnly);
            layoutControlMain.Controls.Add(checkEditAllowSpecificBranchOnly);
            layoutControlMain.Controls.Add(dataItemComboBoxAllowedSorter4);
            layoutControlMain.Controls.Add(checkEditAllowSpecificSorter4Only);
            layoutControlMain.Controls.Add(dataItemComboBoxAllowedSorter3);
            layoutControlMain.Controls.Add(checkEditAllowSpecificSorter3Only);
            layoutControlMain.Controls.Add(checkEditAllowSpecificSorter2Only);
            layoutControlMain.Controls.Add(dataItemComboBoxAllowedSorter2);
            layoutControlMain.Controls.Add(checkEditAllowSpecificSorter1Only);
            layoutControlMain.Controls.Add(dataItemComboBoxAllowedSorter1);
            layoutControlMain.Dock = DockStyle.Top;
            layoutControlMain.Location = new System.Drawing.Point(0, 0);
            layoutControlMain.Name = "layoutControlMain";
            layoutControlMain.Root = layoutControlGroupMain;
            layoutControlMain.Size = new System.Drawing.Size(450, 168);
            layoutControlMain.TabIndex = 2;
            layoutControlMain.Text = "LayoutControl1";
            // 
            // checkEditAllowSpecificSorter5Only
            // 
            checkEditAllowSpecificSorter5Only.Enabled = false;
            checkEditAllowSpecificSorter5Only.Location = new System.Drawing.Point(2, 146);
            checkEditAllowSpecificSorter5Only.Name = "checkEditAllowSpecificSorter5Only";
            checkEditAllowSpecificSorter5Only.Properties.Caption = "#AllowSpecificSorter5Only";
            checkEditAllowSpecificSorter5Only.Size = new System.Drawing.Size(181, 19);
            checkEditAllowSpecificSorter5Only.StyleController = layoutControlMain;
            checkEditAllowSpecificSorter5Only.TabIndex = 15;
            checkEditAllowSpecificSorter5Only.CheckedChanged += CheckEditAllowSpecific_CheckedChanged;
            // 
            // dataItemComboBoxAllowedSorter5
            // 
            dataItemComboBoxAllowedSorter5.Enabled = false;
            dataItemComboBoxAllowedSorter5.Location = new System.Drawing.Point(187, 146);
            dataItemComboBoxAllowedSorter5.Name = "dataItemComboBoxAllowedSorter5";
            dataItemComboBoxAllowedSorter5.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dataItemComboBoxAllowedSorter5.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            dataItemComboBoxAllowedSorter5.Size = new System.Drawing.Size(261, 20);
            dataItemComboBoxAllowedSorter5.StyleController = layoutControlMain;
            dataItemComboBoxAllowedSorter5.TabIndex = 17;
            // 
            // dataItemComboBoxAllowedCompany
            // 
            dataItemComboBoxAllowedCompany.Enabled = false;
            dataItemComboBoxAllowedCompany.Location = new System.Drawing.Point(187, 2);
            dataItemComboBoxAllowedCompany.MinimumSize = new System.Drawing.Size(250, 0);
            dataItemComboBoxAllowedCompany.Name = "dataItemComboBoxAllowedCompany";
            dataItemComboBoxAllowedCompany.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dataItemComboBoxAllowedCompany.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            dataItemComboBoxAllowedCompany.Size = new System.Drawing.Size(261, 20);
            dataItemComboBoxAllowedCompany.StyleController = layoutControlMain;
            dataItemComboBoxAllowedCompany.TabIndex = 11;
            // 
            // dataItemComboBoxAllowedBranch
            // 
            dataItemComboBoxAllowedBranch.Enabled = false;
            dataItemComboBoxAllowedBranch.Location = new System.Drawing.Point(187, 26);
            dataItemComboBoxAllowedBranch.Name = "dataItemComboBoxAllowedBranch";
            dataItemComboBoxAllowedBranch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dataItemComboBoxAllowedBranch.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            dataItemComboBoxAllowedBranch.Size = new System.Drawing.Size(261, 20);
            dataItemComboBoxAllowedBranch.StyleController = layoutControlMain;
            dataItemComboBoxAllowedBranch.TabIndex = 12;
            // 
            // checkEditAllowSpecificCompanyOnly
            // 
            checkEditAllowSpecificCompanyOnly.Enabled = false;
            checkEditAllowSpecificCompanyOnly.Location = new System.Drawing.Point(2, 2);
            checkEditAllowSpecificCompanyOnly.Name = "checkEditAllowSpecificCompanyOnly";
            checkEditAllowSpecificCompanyOnly.Properties.Caption = "#AllowSpecificCompanyOnly";
            checkEditAllowSpecificCompanyOnly.Size = new System.Drawing.Size(181, 19);
            checkEditAllowSpecificCompanyOnly.StyleController = layoutControlMain;
            checkEditAllowSpecificCompanyOnly.TabIndex = 10;
            checkEditAllowSpecificCompanyOnly.CheckedChanged += CheckEditAllowSpecific_CheckedChanged;
            checkEditAllowSpecificCompanyOnly.Layout += Me_Layout;
            // 
            // checkEditAllowSpecificBranchOnly
            // 
            checkEditAllowSpecificBranchOnly.Enabled = false;
            checkEditAllowSpecificBranchOnly.Location = new System.Drawing.Point(2, 26);
            checkEditAllowSpecificBranchOnly.Name = "checkEditAllowSpecificBranchOnly";
            checkEditAllowSpecificBranchOnly.Properties.Caption = "#AllowSpecificBranchOnly";
            checkEditAllowSpecificBranchOnly.Size = new System.Drawing.Size(181, 19);
            checkEditAllowSpecificBranchOnly.StyleController = layoutControlMain;
            checkEditAllowSpecificBranchOnly.TabIndex = 11;
            checkEditAllowSpecificBranchOnly.CheckedChanged += CheckEditAllowSpecific_CheckedChanged;
            // 
            // dataItemComboBoxAllowedSorter4
            // 
            dataItemComboBoxAllowedSorter4.Enabled = false;
            dataItemComboBoxAllowedSorter4.Location = new System.Drawing.Point(187, 122);
            dataItemComboBoxAllowedSorter4.Name = "dataItemComboBoxAllowedSorter4";
            dataItemComboBoxAllowedSorter4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dataItemComboBoxAllowedSorter4.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            dataItemComboBoxAllowedSorter4.Size = new System.Drawing.Size(261, 20);
            dataItemComboBoxAllowedSorter4.StyleController = layoutControlMain;
            dataItemComboBoxAllowedSorter4.TabIndex = 16;
            // 
            // checkEditAllowSpecificSorter4Only
            // 
            checkEditAllowSpecificSorter4Only.Enabled = false;
            checkEditAllowSpecificSorter4Only.Location = new System.Drawing.Point(2, 122);
            checkEditAllowSpecificSorter4Only.Name = "checkEditAllowSpecificSorter4Only";
            checkEditAllowSpecificSorter4Only.Properties.Caption = "#AllowSpecificSorter4Only";
            checkEditAllowSpecificSorter4Only.Size = new System.Drawing.Size(181, 19);
            checkEditAllowSpecificSorter4Only.StyleController = layoutControlMain;
            checkEditAllowSpecificSorter4Only.TabIndex = 13;
            checkEditAllowSpecificSorter4Only.CheckedChanged += CheckEditAllowSpecific_CheckedChanged;
            // 
            // dataItemComboBoxAllowedSorter3
            // 
            dataItemComboBoxAllowedSorter3.Enabled = false;
            dataItemComboBoxAllowedSorter3.Location = new System.Drawing.Point(187, 98);
            dataItemComboBoxAllowedSorter3.Name = "dataItemComboBoxAllowedSorter3";
            dataItemComboBoxAllowedSorter3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dataItemComboBoxAllowedSorter3.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            dataItemComboBoxAllowedSorter3.Size = new System.Drawing.Size(261, 20);
            dataItemComboBoxAllowedSorter3.StyleController = layoutControlMain;
            dataItemComboBoxAllowedSorter3.TabIndex = 15;
            // 
            // checkEditAllowSpecificSorter3Only
            // 
            checkEditAllowSpecificSorter3Only.Enabled = false;
            checkEditAllowSpecificSorter3Only.Location = new System.Drawing.Point(2, 98);
            checkEditAllowSpecificSorter3Only.Name = "checkEditAllowSpecificSorter3Only";
            checkEditAllowSpecificSorter3Only.Properties.Caption = "#AllowSpecificSorter3Only";
            checkEditAllowSpecificSorter3Only.Size = new System.Drawing.Size(181, 19);
            checkEditAllowSpecificSorter3Only.StyleController = layoutControlMain;
            checkEditAllowSpecificSorter3Only.TabIndex = 12;
            checkEditAllowSpecificSorter3Only.CheckedChanged += CheckEditAllowSpecific_CheckedChanged;
            // 
            // checkEditAllowSpecificSorter2Only
            // 
            checkEditAllowSpecificSorter2Only.Enabled = false;
            checkEditAllowSpecificSorter2Only.Location = new System.Drawing.Point(2, 74);
            checkEditAllowSpecificSorter2Only.Name = "checkEditAllowSpecificSorter2Only";
            checkEditAllowSpecificSorter2Only.Properties.Caption = "#AllowSpecificSorter2Only";
            checkEditAllowSpecificSorter2Only.Size = new System.Drawing.Size(181, 19);
            checkEditAllowSpecificSorter2Only.StyleController = layoutControlMain;
            checkEditAllowSpecificSorter2Only.TabIndex = 11;
            checkEditAllowSpecificSorter2Only.CheckedChanged += CheckEditAllowSpecific_CheckedChanged;
            // 
            // dataItemComboBoxAllowedSorter2
            // 
            dataItemComboBoxAllowedSorter2.Enabled = false;
            dataItemComboBoxAllowedSorter2.Location = new System.Drawing.Point(187, 74);
            dataItemComboBoxAllowedSorter2.Name = "dataItemComboBoxAllowedSorter2";
            dataItemComboBoxAllowedSorter2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dataItemComboBoxAllowedSorter2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            dataItemComboBoxAllowedSorter2.Size = new System.Drawing.Size(261, 20);
            dataItemComboBoxAllowedSorter2.StyleController = layoutControlMain;
            dataItemComboBoxAllowedSorter2.TabIndex = 14;
            // 
            // checkEditAllowSpecificSorter1Only
            // 
            checkEditAllowSpecificSorter1Only.Enabled = false;
            checkEditAllowSpecificSorter1Only.Location = new System.Drawing.Point(2, 50);
            checkEditAllowSpecificSorter1Only.Name = "checkEditAllowSpecificSorter1Only";
            checkEditAllowSpecificSorter1Only.Properties.Caption = "#AllowSpecificSorter1Only";
            checkEditAllowSpecificSorter1Only.Size = new System.Drawing.Size(181, 19);
            checkEditAllowSpecificSorter1Only.StyleController = layoutControlMain;
            checkEditAllowSpecificSorter1Only.TabIndex = 10;
            checkEditAllowSpecificSorter1Only.CheckedChanged += CheckEditAllowSpecific_CheckedChanged;
            // 
            // dataItemComboBoxAllowedSorter1
            // 
            dataItemComboBoxAllowedSorter1.Enabled = false;
            dataItemComboBoxAllowedSorter1.Location = new System.Drawing.Point(187, 50);
            dataItemComboBoxAllowedSorter1.Name = "dataItemComboBoxAllowedSorter1";
            dataItemComboBoxAllowedSorter1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dataItemComboBoxAllowedSorter1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            dataItemComboBoxAllowedSorter1.Size = new System.Drawing.Size(261, 20);
            dataItemComboBoxAllowedSorter1.StyleController = layoutControlMain;
            dataItemComboBoxAllowedSorter1.TabIndex = 11;
            // 
            // layoutControlGroupMain
            // 
            layoutControlGroupMain.CustomizationFormText = "lcgEmployees";
            layoutControlGroupMain.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroupMain.GroupBordersVisible = false;
            layoutControlGroupMain.Items.AddRange(new BaseLayoutItem[] { layoutControlItemAllowSpecificCompanyOnly, layoutControlItemAllowedCompany, layoutControlItemAllowSpecificBranchOnly, layoutControlItemAllowedBranch, layoutControlItemAllowSpecificSorter1Only, layoutControlItemAllowedSorter1, layoutControlItemAllowSpecificSorter2Only, layoutControlItemAllowedSorter2, layoutControlItemAllowSpecificSorter3Only, layoutControlItemAllowedSorter3, layoutControlItemAllowSpecificSorter4Only, layoutControlItemAllowedSorter4, layoutControlItemAllowSpecificSorter5Only, layoutControlItemAllowedSorter5 });
            layoutControlGroupMain.Location = new System.Drawing.Point(0, 0);
            layoutControlGroupMain.Name = "layoutControlGroupMain";
            layoutControlGroupMain.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroupMain.Size = new System.Drawing.Size(450, 168);
            layoutControlGroupMain.TextVisible = false;
            // 
            // layoutControlItemAllowSpecificCompanyOnly
            // 
            layoutControlItemAllowSpecificCompanyOnly.Control = checkEditAllowSpecificCompanyOnly;
            layoutControlItemAllowSpecificCompanyOnly.CustomizationFormText = "lciAllowSpecificCompanyOnly";
            layoutControlItemAllowSpecificCompanyOnly.Location = new System.Drawing.Point(0, 0);
            layoutControlItemAllowSpecificCompanyOnly.Name = "layoutControlItemAllowSpecificCompanyOnly";
            layoutControlItemAllowSpecificCompanyOnly.Size = new System.Drawing.Size(185, 24);
            layoutControlItemAllowSpecificCompanyOnly.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemAllowSpecificCompanyOnly.TextVisible = false;
            // 
            // layoutControlItemAllowedCompany
            // 
            layoutControlItemAllowedCompany.Control = dataItemComboBoxAllowedCompany;
            layoutControlItemAllowedCompany.CustomizationFormText = "lciAllowedCompany";
            layoutControlItemAllowedCompany.Location = new System.Drawing.Point(185, 0);
            layoutControlItemAllowedCompany.Name = "layoutControlItemAllowedCompany";
            layoutControlItemAllowedCompany.Size = new System.Drawing.Size(265, 24);
            layoutControlItemAllowedCompany.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemAllowedCompany.TextVisible = false;
            // 
            // layoutControlItemAllowSpecificBranchOnly
            // 
            layoutControlItemAllowSpecificBranchOnly.Control = checkEditAllowSpecificBranchOnly;
            layoutControlItemAllowSpecificBranchOnly.CustomizationFormText = "lciAllowSpecificBranchOnly";
            layoutControlItemAllowSpecificBranchOnly.Location = new System.Drawing.Point(0, 24);
            layoutControlItemAllowSpecificBranchOnly.Name = "layoutControlItemAllowSpecificBranchOnly";
            layoutControlItemAllowSpecificBranchOnly.Size = new System.Drawing.Size(185, 24);
            layoutControlItemAllowSpecificBranchOnly.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemAllowSpecificBranchOnly.TextVisible = false;
            // 
            // layoutControlItemAllowedBranch
            // 
            layoutControlItemAllowedBranch.Control = dataItemComboBoxAllowedBranch;
            layoutControlItemAllowedBranch.CustomizationFormText = "lciAllowedBranch";
            layoutControlItemAllowedBranch.Location = new System.Drawing.Point(185, 24);
            layoutControlItemAllowedBranch.Name = "layoutControlItemAllowedBranch";
            layoutControlItemAllowedBranch.Size = new System.Drawing.Size(265, 24);
            layoutControlItemAllowedBranch.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemAllowedBranch.TextVisible = false;
            // 
            // layoutControlItemAllowSpecificSorter1Only
            // 
            layoutControlItemAllowSpecificSorter1Only.Control = checkEditAllowSpecificSorter1Only;
            layoutControlItemAllowSpecificSorter1Only.CustomizationFormText = "lciAllowSpecificSorter1Only";
            layoutControlItemAllowSpecificSorter1Only.Location = new System.Drawing.Point(0, 48);
            layoutControlItemAllowSpecificSorter1Only.Name = "layoutControlItemAllowSpecificSorter1Only";
            layoutControlItemAllowSpecificSorter1Only.Size = new System.Drawing.Size(185, 24);
            layoutControlItemAllowSpecificSorter1Only.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemAllowSpecificSorter1Only.TextVisible = false;
            // 
            // layoutControlItemAllowedSorter1
            // 
            layoutControlItemAllowedSorter1.Control = dataItemComboBoxAllowedSorter1;
            layoutControlItemAllowedSorter1.CustomizationFormText = "#Sorter1";
            layoutControlItemAllowedSorter1.Location = new System.Drawing.Point(185, 48);
            layoutControlItemAllowedSorter1.Name = "layoutControlItemAllowedSorter1";
            layoutControlItemAllowedSorter1.Size = new System.Drawing.Size(265, 24);
            layoutControlItemAllowedSorter1.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemAllowedSorter1.TextVisible = false;
            // 
            // layoutControlItemAllowSpecificSorter2Only
            // 
            layoutControlItemAllowSpecificSorter2Only.Control = checkEditAllowSpecificSorter2Only;
            layoutControlItemAllowSpecificSorter2Only.CustomizationFormText = "lciAllowSpecificSorter2Only";
            layoutControlItemAllowSpecificSorter2Only.Location = new System.Drawing.Point(0, 72);
            layoutControlItemAllowSpecificSorter2Only.Name = "layoutControlItemAllowSpecificSorter2Only";
            layoutControlItemAllowSpecificSorter2Only.Size = new System.Drawing.Size(185, 24);
            layoutControlItemAllowSpecificSorter2Only.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemAllowSpecificSorter2Only.TextVisible = false;
            // 
            // layoutControlItemAllowedSorter2
            // 
            layoutControlItemAllowedSorter2.Control = dataItemComboBoxAllowedSorter2;
            layoutControlItemAllowedSorter2.CustomizationFormText = "#Sorter2";
            layoutControlItemAllowedSorter2.Location = new System.Drawing.Point(185, 72);
            layoutControlItemAllowedSorter2.Name = "layoutControlItemAllowedSorter2";
            layoutControlItemAllowedSorter2.Size = new System.Drawing.Size(265, 24);
            layoutControlItemAllowedSorter2.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemAllowedSorter2.TextVisible = false;
            // 
            // layoutControlItemAllowSpecificSorter3Only
            // 
            layoutControlItemAllowSpecificSorter3Only.Control = checkEditAllowSpecificSorter3Only;
            layoutControlItemAllowSpecificSorter3Only.CustomizationFormText = "lciAllowSpecificSorter3Only";
            layoutControlItemAllowSpecificSorter3Only.Location = new System.Drawing.Point(0, 96);
            layoutControlItemAllowSpecificSorter3Only.Name = "layoutControlItemAllowSpecificSorter3Only";
            layoutControlItemAllowSpecificSorter3Only.Size = new System.Drawing.Size(185, 24);
            layoutControlItemAllowSpecificSorter3Only.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemAllowSpecificSorter3Only.TextVisible = false;
            // 
            // layoutControlItemAllowedSorter3
            // 
            layoutControlItemAllowedSorter3.Control = dataItemComboBoxAllowedSorter3;
            layoutControlItemAllowedSorter3.CustomizationFormText = "#Sorter3";
            layoutControlItemAllowedSorter3.Location = new System.Drawing.Point(185, 96);
            layoutControlItemAllowedSorter3.Name = "layoutControlItemAllowedSorter3";
            layoutControlItemAllowedSorter3.Size = new System.Drawing.Size(265, 24);
            layoutControlItemAllowedSorter3.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemAllowedSorter3.TextVisible = false;
            // 
            // layoutControlItemAllowSpecificSorter4Only
            // 
            layoutControlItemAllowSpecificSorter4Only.Control = checkEditAllowSpecificSorter4Only;
            layoutControlItemAllowSpecificSorter4Only.CustomizationFormText = "lciAllowSpecificSorter4Only";
            layoutControlItemAllowSpecificSorter4Only.Location = new System.Drawing.Point(0, 120);
            layoutControlItemAllowSpecificSorter4Only.Name = "layoutControlItemAllowSpecificSorter4Only";
            layoutControlItemAllowSpecificSorter4Only.Size = new System.Drawing.Size(185, 24);
            layoutControlItemAllowSpecificSorter4Only.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemAllowSpecificSorter4Only.TextVisible = false;
            // 
            // layoutControlItemAllowedSorter4
            // 
            layoutControlItemAllowedSorter4.Control = dataItemComboBoxAllowedSorter4;
            layoutControlItemAllowedSorter4.CustomizationFormText = "#Sorter4";
            layoutControlItemAllowedSorter4.Location = new System.Drawing.Point(185, 120);
            layoutControlItemAllowedSorter4.Name = "layoutControlItemAllowedSorter4";
            layoutControlItemAllowedSorter4.Size = new System.Drawing.Size(265, 24);
            layoutControlItemAllowedSorter4.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemAllowedSorter4.TextVisible = false;
            // 
            // layoutControlItemAllowSpecificSorter5Only
            // 
            layoutControlItemAllowSpecificSorter5Only.Control = checkEditAllowSpecificSorter5Only;
            layoutControlItemAllowSpecificSorter5Only.CustomizationFormText = "lciAllowSpecificSorter5Only";
            layoutControlItemAllowSpecificSorter5Only.Location = new System.Drawing.Point(0, 144);
            layoutControlItemAllowSpecificSorter5Only.Name = "layoutControlItemAllowSpecificSorter5Only";
            layoutControlItemAllowSpecificSorter5Only.Size = new System.Drawing.Size(185, 24);
            layoutControlItemAllowSpecificSorter5Only.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemAllowSpecificSorter5Only.TextVisible = false;
            // 
            // layoutControlItemAllowedSorter5
            // 
            layoutControlItemAllowedSorter5.Control = dataItemComboBoxAllowedSorter5;
            layoutControlItemAllowedSorter5.CustomizationFormText = "lcichkAllowedSorter5";
            layoutControlItemAllowedSorter5.Location = new System.Drawing.Point(185, 144);
            layoutControlItemAllowedSorter5.Name = "layoutControlItemAllowedSorter5";
            layoutControlItemAllowedSorter5.Size = new System.Drawing.Size(265, 24);
            layoutControlItemAllowedSorter5.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemAllowedSorter5.TextVisible = false;
            // 
            // EmployeeFilters
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(layoutControlMain);
            Name = "EmployeeFilters";
            Size = new System.Drawing.Size(450, 170);
            ((System.ComponentModel.ISupportInitialize)layoutControlMain).EndInit();
            layoutControlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)checkEditAllowSpecificSorter5Only.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dataItemComboBoxAllowedSorter5.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dataItemComboBoxAllowedCompany.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dataItemComboBoxAllowedBranch.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditAllowSpecificCompanyOnly.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditAllowSpecificBranchOnly.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dataItemComboBoxAllowedSorter4.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditAllowSpecificSorter4Only.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dataItemComboBoxAllowedSorter3.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditAllowSpecificSorter3Only.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditAllowSpecificSorter2Only.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dataItemComboBoxAllowedSorter2.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditAllowSpecificSorter1Only.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dataItemComboBoxAllowedSorter1.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupMain).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemAllowSpecificCompanyOnly).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemAllowedCompany).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemAllowSpecificBranchOnly).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemAllowedBranch).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemAllowSpecificSorter1Only).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemAllowedSorter1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemAllowSpecificSorter2Only).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemAllowedSorter2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemAllowSpecificSorter3Only).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemAllowedSorter3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemAllowSpecificSorter4Only).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemAllowedSorter4).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemAllowSpecificSorter5Only).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemAllowedSorter5).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
