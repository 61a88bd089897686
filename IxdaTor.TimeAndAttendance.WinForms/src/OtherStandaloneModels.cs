/*
 * Shows a Close-only modal window that lists clock models which transfer punches only by USB stick
 * and explains how to collect them. ShowModal builds and disposes the form. The constructor runs
 * the designer setup and then registers the inline flashdisk image. Localize replaces the "#Title"
 * and "#Info" placeholder texts with localized strings. The window stacks a title, an intro
 * sentence, a white picture panel with a two-row table, and an instruction paragraph.
 */
using System;
using System.Windows.Forms;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    /// <summary>
    /// Modal information dialog for clock models that can only hand over punches on a USB stick. It
    /// shows one picture and caption per model in a fixed six-column grid.
    /// </summary>
    public class OtherStandaloneModels : ModalFormWithLayoutControl
    {
        // ---------------------------------------------------------------------
        #region Constructores
        // ---------------------------------------------------------------------

        public OtherStandaloneModels()
        {
            // This must run first, because it creates labelInfo1 and the lines below dereference
            // it.
            InitializeComponent();

            // Add flashdisk logo
            this.labelInfo1.HtmlImages = new DevExpress.Utils.ImageCollection();
            // The key "FlashdiskLogo" must match the <image=FlashdiskLogo> tag in labelInfo1's
            // text set in Localize. If either name changes alone, the inline icon no longer
            // resolves.
            this.labelInfo1.HtmlImages.AddImage(Bitmap16x16.FlashdiskLogo, "FlashdiskLogo");

            // Icon
            this.SetIcon(Bitmap16x16.Index);
        }

        #endregion

        // ---------------------------------------------------------------------
        // Show modal
        // ---------------------------------------------------------------------
        #region Show modal

        public static void ShowModal(IWin32Window owner)
        {
            // ShowDialog only hides the form on close, so the using block is what disposes it
            // afterwards.
            using (OtherStandaloneModels frm = new OtherStandaloneModels())
                frm.ShowDialog(owner);
        }

        #endregion

        // ---------------------------------------------------------------------
        #region Internal methods
        // ---------------------------------------------------------------------

        protected override void Localize()
        {
            // The window Text is set before labelControlTitle copies it, so the heading and the
            // caption bar show the same localized string.
            base.Localize();

            // Window title
            this.Text = Local.GetString("Otros modelos de relojes checadores");

            // Labels
            this.labelControlTitle.Text = this.Text;
            // The model names in this sentence are plain text, separate from the captions in the
            // figure grid, so adding a model means editing both.
            this.labelInfo0.Text = Local.GetString(Product.ShortName + " también es compatible con relojes modelos <b>OC800</b>, <b>RC4</b>, <b>RC4L</b>, <b>RC4N</b> y <b>RC4X</b>:");
            // The <b>, <i> and <image> tags render only because AllowHtmlString is set on this
            // label. Each paragraph is localized on its own and joined by a blank line.
            this.labelInfo1.Text = 
                Local.GetString("Sin embargo, estos equipos no soportan conexión directa con la PC; únicamente admiten extracción de registros a <b>memorias USB</b>, y por lo tanto <b>no es necesario registrarlos en este programa</b>.") + 
                Environment.NewLine + Environment.NewLine + 
                Local.GetString("Para transferir información de estos modelos a este software, inserte una memoria USB en el dispositivo y extraiga la información como se explica en el manual en pantalla. Posteriormente, conecte la memoria USB en la PC y haga clic en el botón <image=FlashdiskLogo> <b>Recolectar memoria USB</b> de la ventana <i>Relojes Checadores</i>.");
        }

        /// <summary>
        /// Adds nothing to the base load handling.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        #endregion

        // ---------------------------------------------------------------------
        #region Designer code
        // ---------------------------------------------------------------------

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds the heading. Its "#Title" placeholder is replaced in Localize.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl labelControlTitle;
        /// <summary>
        /// Holds the intro sentence. Its "#Info" placeholder is replaced in Localize.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl labelInfo0;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemTitle;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemInfo0;
        /// <summary>
        /// Field names do not follow the captions they show; for example, labelControlA6USB reads
        /// "RC4N".
        /// </summary>
        private DevExpress.XtraEditors.LabelControl labelControlA6USB;
        private DevExpress.XtraEditors.LabelControl labelControlA5L;
        private DevExpress.XtraEditors.LabelControl labelControlA5B;
        private DevExpress.XtraEditors.LabelControl labelControlOC800;
        /// <summary>
        /// Pictures sit in table row 0 and captions in row 1, paired by column: 0 OC800, 1
        /// pictureBoxA5/labelControlA5 "RC4A", 2 A5B "RC4B", 3 A5L "RC4L", 4 A6USB "RC4N", 5
        /// pictureBoxA5X/labelControl1 "RC4X".
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBoxA6USB;
        private System.Windows.Forms.PictureBox pictureBoxA5L;
        private System.Windows.Forms.PictureBox pictureBoxA5;
        private System.Windows.Forms.PictureBox pictureBoxOC800;
        /// <summary>
        /// Holds the instruction paragraph with an inline image. It is placed below the figure
        /// panel and aligned to the top.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl labelInfo1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemInfo1;
        /// <summary>
        /// Frames the grid on a white background with 10 px padding. MaximumSize keeps its height
        /// at 135 px at most, while a width of 0 leaves its width unbounded.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl panelControlFigure;
        /// <summary>
        /// There are six columns at 16.67% each: 746 px / 6 ≈ 124 px, which is a 118 px cell plus 3
        /// px margins on each side.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelFigure;
        /// <summary>
        /// Uses Custom size constraints and centered alignment. The layout cell is 201 px tall, so
        /// the panel, capped at 135 px, is centered inside it.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemFigure;
        private System.Windows.Forms.PictureBox pictureBoxA5X;
        /// <summary>
        /// This caption sits in the last column and is 120 px wide, not 118. The 746 px split
        /// leaves five cells of 124 and one of 126, since 5 × 124 + 126 = 746.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControlA5;
        private System.Windows.Forms.PictureBox pictureBoxA5B;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            // InitializeComponent never assigns components, so it stays null here and this branch
            // is skipped. The child controls are released through the base form.
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            // Runs on both paths, including when disposing is false.
            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelInfo0 = new DevExpress.XtraEditors.LabelControl();
            this.labelControlTitle = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlItemTitle = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemInfo0 = new DevExpress.XtraLayout.LayoutControlItem();
            this.pictureBoxOC800 = new System.Windows.Forms.PictureBox();
            this.pictureBoxA5 = new System.Windows.Forms.PictureBox();
            this.pictureBoxA5L = new System.Windows.Forms.PictureBox();
            this.pictureBoxA6USB = new System.Windows.Forms.PictureBox();
            this.labelControlOC800 = new DevExpress.XtraEditors.LabelControl();
            this.labelControlA5B = new DevExpress.XtraEditors.LabelControl();
            this.labelControlA5L = new DevExpress.XtraEditors.LabelControl();
            this.labelControlA6USB = new DevExpress.XtraEditors.LabelControl();
            this.labelInfo1 = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlItemInfo1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.panelControlFigure = new DevExpress.XtraEditors.PanelControl();
            this.tableLayoutPanelFigure = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.pictureBoxA5X = new System.Windows.Forms.PictureBox();
            this.layoutControlItemFigure = new DevExpress.XtraLayout.LayoutControlItem();
            this.pictureBoxA5B = new System.Windows.Forms.PictureBox();
            this.labelControlA5 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).BeginInit();
            this.layoutControlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlButtons)).BeginInit();
            this.layoutControlButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemInfo0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOC800)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxA5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxA5L)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxA6USB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemInfo1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlFigure)).BeginInit();
            this.panelControlFigure.SuspendLayout();
            this.tableLayoutPanelFigure.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxA5X)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFigure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxA5B)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControlMain
            // 
            this.layoutControlMain.AllowCustomization = false;
            this.layoutControlMain.Controls.Add(this.panelControlFigure);
            this.layoutControlMain.Controls.Add(this.labelInfo1);
            this.layoutControlMain.Controls.Add(this.labelControlTitle);
            this.layoutControlMain.Controls.Add(this.labelInfo0);
            this.layoutControlMain.Location = new System.Drawing.Point(0, 0);
            this.layoutControlMain.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-90, 458, 509, 350);
            this.layoutControlMain.Size = new System.Drawing.Size(834, 334);
            // 
            // layoutControlGroupMain
            // 
            this.layoutControlGroupMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemTitle,
            this.layoutControlItemInfo0,
            this.layoutControlItemInfo1,
            this.layoutControlItemFigure});
            this.layoutControlGroupMain.Name = "Root";
            this.layoutControlGroupMain.Padding = new DevExpress.XtraLayout.Utils.Padding(30, 30, 30, 0);
            this.layoutControlGroupMain.Size = new System.Drawing.Size(834, 334);
            // 
            // layoutControlButtons
            // 
            this.layoutControlButtons.AllowCustomization = false;
            this.layoutControlButtons.Location = new System.Drawing.Point(0, 334);
            this.layoutControlButtons.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(480, 338, 250, 350);
            this.layoutControlButtons.Size = new System.Drawing.Size(834, 57);
            this.layoutControlButtons.Controls.SetChildIndex(this.panelExtra, 0);
            this.layoutControlButtons.Controls.SetChildIndex(this.buttonExCancel, 0);
            this.layoutControlButtons.Controls.SetChildIndex(this.buttonExOK, 0);
            this.layoutControlButtons.Controls.SetChildIndex(this.buttonExClose, 0);
            // 
            // buttonExCancel
            // 
            this.buttonExCancel.Location = new System.Drawing.Point(728, 16);
            // 
            // buttonExOK
            // 
            this.buttonExOK.Location = new System.Drawing.Point(634, 16);
            // 
            // buttonExClose
            // 
            this.buttonExClose.Location = new System.Drawing.Point(540, 16);
            // 
            // panelExtra
            // 
            this.panelExtra.Size = new System.Drawing.Size(520, 25);
            // 
            // labelInfo0
            // 
            this.labelInfo0.AllowHtmlString = true;
            this.labelInfo0.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.labelInfo0.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelInfo0.Location = new System.Drawing.Point(32, 73);
            this.labelInfo0.Name = "labelInfo0";
            this.labelInfo0.Size = new System.Drawing.Size(770, 14);
            this.labelInfo0.StyleController = this.layoutControlMain;
            this.labelInfo0.TabIndex = 1;
            this.labelInfo0.Text = "#Info";
            // 
            // labelControlTitle
            // 
            this.labelControlTitle.Appearance.Font = new System.Drawing.Font("Arial", 16F);
            this.labelControlTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlTitle.Location = new System.Drawing.Point(32, 32);
            this.labelControlTitle.Name = "labelControlTitle";
            this.labelControlTitle.Size = new System.Drawing.Size(770, 24);
            this.labelControlTitle.StyleController = this.layoutControlMain;
            this.labelControlTitle.TabIndex = 1;
            this.labelControlTitle.Text = "#Title";
            // 
            // layoutControlItemTitle
            // 
            this.layoutControlItemTitle.Control = this.labelControlTitle;
            this.layoutControlItemTitle.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemTitle.Name = "layoutControlItemTitle";
            this.layoutControlItemTitle.Size = new System.Drawing.Size(774, 28);
            this.layoutControlItemTitle.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemTitle.TextVisible = false;
            // 
            // layoutControlItemInfo0
            // 
            this.layoutControlItemInfo0.Control = this.labelInfo0;
            this.layoutControlItemInfo0.Location = new System.Drawing.Point(0, 28);
            this.layoutControlItemInfo0.Name = "layoutControlItemInfo0";
            this.layoutControlItemInfo0.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 15, 15);
            this.layoutControlItemInfo0.Size = new System.Drawing.Size(774, 44);
            this.layoutControlItemInfo0.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemInfo0.TextVisible = false;
            // 
            // pictureBoxOC800
            // 
            this.pictureBoxOC800.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxOC800.Image = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap_OC800;
            this.pictureBoxOC800.Location = new System.Drawing.Point(3, 3);
            this.pictureBoxOC800.Name = "pictureBoxOC800";
            this.pictureBoxOC800.Size = new System.Drawing.Size(118, 79);
            this.pictureBoxOC800.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxOC800.TabIndex = 8;
            this.pictureBoxOC800.TabStop = false;
            // 
            // pictureBoxA5
            // 
            this.pictureBoxA5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxA5.Image = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap_A5;
            this.pictureBoxA5.Location = new System.Drawing.Point(127, 3);
            this.pictureBoxA5.Name = "pictureBoxA5";
            this.pictureBoxA5.Size = new System.Drawing.Size(118, 79);
            this.pictureBoxA5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxA5.TabIndex = 9;
            this.pictureBoxA5.TabStop = false;
            // 
            // pictureBoxA5L
            // 
            this.pictureBoxA5L.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxA5L.Image = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap_A5L;
            this.pictureBoxA5L.Location = new System.Drawing.Point(375, 3);
            this.pictureBoxA5L.Name = "pictureBoxA5L";
            this.pictureBoxA5L.Size = new System.Drawing.Size(118, 79);
            this.pictureBoxA5L.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxA5L.TabIndex = 11;
            this.pictureBoxA5L.TabStop = false;
            // 
            // pictureBoxA6USB
            // 
            this.pictureBoxA6USB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxA6USB.Image = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap_A6USB;
            this.pictureBoxA6USB.Location = new System.Drawing.Point(499, 3);
            this.pictureBoxA6USB.Name = "pictureBoxA6USB";
            this.pictureBoxA6USB.Size = new System.Drawing.Size(118, 79);
            this.pictureBoxA6USB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxA6USB.TabIndex = 13;
            this.pictureBoxA6USB.TabStop = false;
            // 
            // labelControlOC800
            // 
            this.labelControlOC800.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControlOC800.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.labelControlOC800.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControlOC800.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlOC800.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControlOC800.Location = new System.Drawing.Point(3, 88);
            this.labelControlOC800.Name = "labelControlOC800";
            this.labelControlOC800.Size = new System.Drawing.Size(118, 19);
            this.labelControlOC800.TabIndex = 14;
            this.labelControlOC800.Text = "OC800";
            // 
            // labelControlA5B
            // 
            this.labelControlA5B.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControlA5B.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.labelControlA5B.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControlA5B.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlA5B.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControlA5B.Location = new System.Drawing.Point(251, 88);
            this.labelControlA5B.Name = "labelControlA5B";
            this.labelControlA5B.Size = new System.Drawing.Size(118, 19);
            this.labelControlA5B.TabIndex = 15;
            this.labelControlA5B.Text = "RC4B";
            // 
            // labelControlA5L
            // 
            this.labelControlA5L.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControlA5L.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.labelControlA5L.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControlA5L.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlA5L.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControlA5L.Location = new System.Drawing.Point(375, 88);
            this.labelControlA5L.Name = "labelControlA5L";
            this.labelControlA5L.Size = new System.Drawing.Size(118, 19);
            this.labelControlA5L.TabIndex = 16;
            this.labelControlA5L.Text = "RC4L";
            // 
            // labelControlA6USB
            // 
            this.labelControlA6USB.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControlA6USB.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.labelControlA6USB.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControlA6USB.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlA6USB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControlA6USB.Location = new System.Drawing.Point(499, 88);
            this.labelControlA6USB.Name = "labelControlA6USB";
            this.labelControlA6USB.Size = new System.Drawing.Size(118, 19);
            this.labelControlA6USB.TabIndex = 17;
            this.labelControlA6USB.Text = "RC4N";
            // 
            // labelInfo1
            // 
            this.labelInfo1.AllowHtmlString = true;
            this.labelInfo1.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.labelInfo1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelInfo1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelInfo1.Location = new System.Drawing.Point(32, 318);
            this.labelInfo1.Name = "labelInfo1";
            this.labelInfo1.Size = new System.Drawing.Size(770, 14);
            this.labelInfo1.StyleController = this.layoutControlMain;
            this.labelInfo1.TabIndex = 18;
            this.labelInfo1.Text = "#Info";
            // 
            // layoutControlItemInfo1
            // 
            this.layoutControlItemInfo1.Control = this.labelInfo1;
            this.layoutControlItemInfo1.Location = new System.Drawing.Point(0, 273);
            this.layoutControlItemInfo1.Name = "layoutControlItemInfo1";
            this.layoutControlItemInfo1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 15, 2);
            this.layoutControlItemInfo1.Size = new System.Drawing.Size(774, 31);
            this.layoutControlItemInfo1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemInfo1.TextVisible = false;
            // 
            // panelControlFigure
            // 
            this.panelControlFigure.Appearance.BackColor = System.Drawing.Color.White;
            this.panelControlFigure.Appearance.Options.UseBackColor = true;
            this.panelControlFigure.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelControlFigure.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.panelControlFigure.Controls.Add(this.tableLayoutPanelFigure);
            this.panelControlFigure.Location = new System.Drawing.Point(32, 104);
            this.panelControlFigure.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.panelControlFigure.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelControlFigure.MaximumSize = new System.Drawing.Size(0, 135);
            this.panelControlFigure.Name = "panelControlFigure";
            this.panelControlFigure.Padding = new System.Windows.Forms.Padding(10);
            this.panelControlFigure.Size = new System.Drawing.Size(770, 135);
            this.panelControlFigure.TabIndex = 19;
            // 
            // tableLayoutPanelFigure
            // 
            this.tableLayoutPanelFigure.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanelFigure.ColumnCount = 6;
            this.tableLayoutPanelFigure.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanelFigure.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanelFigure.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanelFigure.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanelFigure.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanelFigure.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanelFigure.Controls.Add(this.labelControlA5, 1, 1);
            this.tableLayoutPanelFigure.Controls.Add(this.pictureBoxA5B, 2, 0);
            this.tableLayoutPanelFigure.Controls.Add(this.labelControl1, 5, 1);
            this.tableLayoutPanelFigure.Controls.Add(this.labelControlOC800, 0, 1);
            this.tableLayoutPanelFigure.Controls.Add(this.labelControlA5B, 2, 1);
            this.tableLayoutPanelFigure.Controls.Add(this.labelControlA6USB, 4, 1);
            this.tableLayoutPanelFigure.Controls.Add(this.labelControlA5L, 3, 1);
            this.tableLayoutPanelFigure.Controls.Add(this.pictureBoxA5X, 5, 0);
            this.tableLayoutPanelFigure.Controls.Add(this.pictureBoxA6USB, 4, 0);
            this.tableLayoutPanelFigure.Controls.Add(this.pictureBoxA5L, 3, 0);
            this.tableLayoutPanelFigure.Controls.Add(this.pictureBoxOC800, 0, 0);
            this.tableLayoutPanelFigure.Controls.Add(this.pictureBoxA5, 1, 0);
            this.tableLayoutPanelFigure.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelFigure.Location = new System.Drawing.Point(12, 12);
            this.tableLayoutPanelFigure.Name = "tableLayoutPanelFigure";
            this.tableLayoutPanelFigure.RowCount = 2;
            this.tableLayoutPanelFigure.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tableLayoutPanelFigure.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelFigure.Size = new System.Drawing.Size(746, 110);
            this.tableLayoutPanelFigure.TabIndex = 0;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl1.Location = new System.Drawing.Point(623, 88);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(120, 19);
            this.labelControl1.TabIndex = 20;
            this.labelControl1.Text = "RC4X";
            // 
            // pictureBoxA5X
            // 
            this.pictureBoxA5X.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxA5X.Image = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap_A5X;
            this.pictureBoxA5X.Location = new System.Drawing.Point(623, 3);
            this.pictureBoxA5X.Name = "pictureBoxA5X";
            this.pictureBoxA5X.Size = new System.Drawing.Size(120, 79);
            this.pictureBoxA5X.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxA5X.TabIndex = 18;
            this.pictureBoxA5X.TabStop = false;
            // 
            // layoutControlItemFigure
            // 
            this.layoutControlItemFigure.Control = this.panelControlFigure;
            this.layoutControlItemFigure.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.layoutControlItemFigure.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItemFigure.MinSize = new System.Drawing.Size(104, 24);
            this.layoutControlItemFigure.Name = "layoutControlItemFigure";
            this.layoutControlItemFigure.Size = new System.Drawing.Size(774, 201);
            this.layoutControlItemFigure.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemFigure.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemFigure.TextVisible = false;
            // 
            // pictureBoxA5B
            // 
            this.pictureBoxA5B.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxA5B.Image = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap_A5B;
            this.pictureBoxA5B.Location = new System.Drawing.Point(251, 3);
            this.pictureBoxA5B.Name = "pictureBoxA5B";
            this.pictureBoxA5B.Size = new System.Drawing.Size(118, 79);
            this.pictureBoxA5B.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxA5B.TabIndex = 21;
            this.pictureBoxA5B.TabStop = false;
            // 
            // labelControlA5
            // 
            this.labelControlA5.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControlA5.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.labelControlA5.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControlA5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlA5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControlA5.Location = new System.Drawing.Point(127, 88);
            this.labelControlA5.Name = "labelControlA5";
            this.labelControlA5.Size = new System.Drawing.Size(118, 19);
            this.labelControlA5.TabIndex = 22;
            this.labelControlA5.Text = "RC4A";
            // 
            // OtherStandaloneModels
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.Buttons = IxdaTor.WinForms.FormButtons.Close;
            this.ClientSize = new System.Drawing.Size(834, 391);
            this.HelpViewerVisible = false;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "OtherStandaloneModels";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).EndInit();
            this.layoutControlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlButtons)).EndInit();
            this.layoutControlButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemInfo0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOC800)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxA5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxA5L)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxA6USB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemInfo1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlFigure)).EndInit();
            this.panelControlFigure.ResumeLayout(false);
            this.tableLayoutPanelFigure.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxA5X)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFigure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxA5B)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
