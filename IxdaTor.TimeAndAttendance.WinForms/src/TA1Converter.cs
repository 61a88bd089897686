/*
 * Lets the user pick an older TA1 database and a path for a new SQLite database, then converts one
 * into the other on a background processor and reports the result. The constructor narrows both
 * path selectors and aligns their rows with the label text. OnOKClicking checks that both paths
 * are set, runs the conversion and cancels the OK when a path is missing or the conversion fails;
 * OnOKClick then closes the form.
 */
using System.Collections.Generic;
using System;
using System.Windows.Forms;
using IxdaTor.Util;
using IxdaTor.WinForms;
using IxdaTor.TimeAndAttendance.Core;
using System.ComponentModel;
using DevExpress.XtraEditors;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    public class TA1Converter : ModalFormWithLayoutControl
    {        
        public TA1Converter()
        {
            InitializeComponent();

            // Replaces the designer's true, so the destination selector does not allow overwriting
            // an existing file.
            pathSelectorDestination.AllowOverwrite = false;
            pathSelectorDestination.Filters = new FileFilter[] { CustomFileFilter.SQLiteDatabase };
            pathSelectorDestination.InitialDirectory = CustomPath.DefaultDataDirectory;
            pathSelectorSource.Filters = new FileFilter[] { CustomFileFilter.TA1Databases };

            // Indents the selector so it lines up with the label text rather than the icon: a
            // 32-pixel image, the 20-pixel indent and a left padding of 2 give 32 + 20 + 2 = 54.
            layoutControlItemSource.Padding = layoutControlItemSource.Padding.SetLeft(labelControlSourceInfo.Appearance.Image.Width + labelControlSourceInfo.IndentBetweenImageAndText + layoutControlItemSource.Padding.Left);
            // Must run after the source padding is computed, so both selector rows get the same
            // indent.
            layoutControlItemDestination.Padding = layoutControlItemSource.Padding;

            SetIcon(Bitmap16x16.DatabaseGo);
        }
        
        protected override void Localize()
        {
            base.Localize();

            this.Text = Local.GetString("Convertir base de datos");
            labelControlInfo.Text = Local.GetString("Esta herramienta permite convertir bases de datos de versiones anteriores para que puedan usarse dentro de este programa.");
            labelControlSourceInfo.Text = Local.GetString("<b>Base de datos fuente</b><br><br>Seleccione la base de datos que desea convertir:");
            labelControlDestinationInfo.Text = Local.GetString("<b>Base de datos destino</b><br><br>Seleccione la ruta donde se creará la base de datos nueva:");
        }

        /// <summary>
        /// Matches the method signature that BackgroundProcessor.Start takes. The global:: prefix
        /// is needed because this form has the same name as the core converter class. The caller
        /// treats a null result as success.
        /// </summary>
        private Exception Convert(BackgroundProcessor backgroundProcessor, FilePath source, FilePath destination)
        {
            return global::IxdaTor.TimeAndAttendance.Core.TA1Converter.Convert(backgroundProcessor, source, destination);            
        }
        
        protected override void OnOKClicking(CancelEventArgs e)
        {
            base.OnOKClicking(e);

            // Both selectors must have a value before any conversion starts.
            if(!pathSelectorSource.HasValue || !pathSelectorDestination.HasValue)
            {
                MsgBox.Alert(this, "Debe seleccionar una base de datos fuente y destino.");
                e.Cancel = true;
                return;
            }

            // Failures come back as the returned exception instead of being thrown.
            Exception exception = BackgroundProcessor.Start(this, true, false, Convert, pathSelectorSource.Value, pathSelectorDestination.Value);

            if(exception == null)
            {
                MsgBox.Inform(this, Local.GetString("El archivo \"{0}\" fue creado exitosamente.\\n\\nUse la opción Base de datos/Abrir para comenzar a trabajar con esta base de datos.", pathSelectorDestination.Value));
            }
            else
            {
                MsgBox.Alert(this, exception);
                // Cancels the OK after a failed conversion.
                e.Cancel = true;                
            }
        }

        protected override void OnOKClick(EventArgs e)
        {
 	        base.OnOKClick(e);

            // Runs only after the base OK handling.
            Close();
        }

        #region Designer    

        private IContainer components;
        private LabelControl labelControlSourceInfo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSourceInfo;
        private LabelControl labelControlInfo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemInfo;
        private PathSelector pathSelectorSource;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSource;
        private PathSelector pathSelectorDestination;
        private LabelControl labelControlDestinationInfo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDestinationInfo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDestination;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemBottom;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemBottomSpace;

        /// <summary>
        /// Disposes the designer container before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout only. Localize sets the label and form texts.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControlSourceInfo = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlItemSourceInfo = new DevExpress.XtraLayout.LayoutControlItem();
            this.labelControlInfo = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlItemInfo = new DevExpress.XtraLayout.LayoutControlItem();
            this.pathSelectorSource = new IxdaTor.WinForms.PathSelector();
            this.layoutControlItemSource = new DevExpress.XtraLayout.LayoutControlItem();
            this.labelControlDestinationInfo = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlItemDestinationInfo = new DevExpress.XtraLayout.LayoutControlItem();
            this.pathSelectorDestination = new IxdaTor.WinForms.PathSelector();
            this.layoutControlItemDestination = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItemBottom = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItemBottomSpace = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).BeginInit();
            this.layoutControlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlButtons)).BeginInit();
            this.layoutControlButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSourceInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDestinationInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDestination)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemBottomSpace)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControlMain
            // 
            this.layoutControlMain.AllowCustomization = false;
            this.layoutControlMain.Controls.Add(this.pathSelectorDestination);
            this.layoutControlMain.Controls.Add(this.labelControlDestinationInfo);
            this.layoutControlMain.Controls.Add(this.pathSelectorSource);
            this.layoutControlMain.Controls.Add(this.labelControlInfo);
            this.layoutControlMain.Controls.Add(this.labelControlSourceInfo);
            this.layoutControlMain.Location = new System.Drawing.Point(0, 0);
            this.layoutControlMain.Size = new System.Drawing.Size(624, 294);
            // 
            // layoutControlGroupMain
            // 
            this.layoutControlGroupMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemSourceInfo,
            this.layoutControlItemInfo,
            this.layoutControlItemSource,
            this.layoutControlItemDestinationInfo,
            this.layoutControlItemDestination,
            this.emptySpaceItemBottom});
            this.layoutControlGroupMain.Size = new System.Drawing.Size(624, 294);
            // 
            // layoutControlButtons
            // 
            this.layoutControlButtons.AllowCustomization = false;
            this.layoutControlButtons.Location = new System.Drawing.Point(0, 294);
            this.layoutControlButtons.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(480, 338, 250, 350);
            this.layoutControlButtons.Size = new System.Drawing.Size(624, 57);
            this.layoutControlButtons.Controls.SetChildIndex(this.buttonExCancel, 0);
            this.layoutControlButtons.Controls.SetChildIndex(this.buttonExOK, 0);
            this.layoutControlButtons.Controls.SetChildIndex(this.buttonExClose, 0);
            this.layoutControlButtons.Controls.SetChildIndex(this.panelExtra, 0);
            this.buttonExCancel.Location = new System.Drawing.Point(518, 16);
            this.buttonExOK.Location = new System.Drawing.Point(424, 16);
            this.buttonExClose.Location = new System.Drawing.Point(330, 16);
            this.panelExtra.Size = new System.Drawing.Size(310, 25);
            // 
            // labelControlSourceInfo
            // 
            this.labelControlSourceInfo.AllowHtmlString = true;
            this.labelControlSourceInfo.Appearance.Image = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap32x32_Open;
            this.labelControlSourceInfo.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControlSourceInfo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlSourceInfo.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftTop;
            this.labelControlSourceInfo.IndentBetweenImageAndText = 20;
            this.labelControlSourceInfo.Location = new System.Drawing.Point(16, 63);
            this.labelControlSourceInfo.Name = "labelControlSourceInfo";
            this.labelControlSourceInfo.Size = new System.Drawing.Size(592, 36);
            this.labelControlSourceInfo.StyleController = this.layoutControlMain;
            this.labelControlSourceInfo.TabIndex = 4;
            // 
            // layoutControlItemSourceInfo
            // 
            this.layoutControlItemSourceInfo.Control = this.labelControlSourceInfo;
            this.layoutControlItemSourceInfo.Location = new System.Drawing.Point(0, 47);
            this.layoutControlItemSourceInfo.Name = "layoutControlItemSourceInfo";
            this.layoutControlItemSourceInfo.Size = new System.Drawing.Size(596, 40);
            this.layoutControlItemSourceInfo.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemSourceInfo.TextVisible = false;
            // 
            // labelControlInfo
            // 
            this.labelControlInfo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlInfo.Location = new System.Drawing.Point(16, 16);
            this.labelControlInfo.Name = "labelControlInfo";
            this.labelControlInfo.Size = new System.Drawing.Size(592, 13);
            this.labelControlInfo.StyleController = this.layoutControlMain;
            this.labelControlInfo.TabIndex = 5;
            this.labelControlInfo.Text = "￼";
            // 
            // layoutControlItemInfo
            // 
            this.layoutControlItemInfo.Control = this.labelControlInfo;
            this.layoutControlItemInfo.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemInfo.Name = "layoutControlItemInfo";
            this.layoutControlItemInfo.Size = new System.Drawing.Size(596, 47);
            this.layoutControlItemInfo.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 30);
            this.layoutControlItemInfo.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemInfo.TextVisible = false;
            // 
            // pathSelectorSource
            // 
            this.pathSelectorSource.AllowOverwrite = true;
            this.pathSelectorSource.BackColor = System.Drawing.Color.Transparent;
            this.pathSelectorSource.Description = null;
            this.pathSelectorSource.DisableManualEditing = true;
            this.pathSelectorSource.Filters = null;
            this.pathSelectorSource.InitialDirectory = null;
            this.pathSelectorSource.Location = new System.Drawing.Point(16, 103);
            this.pathSelectorSource.Mode = IxdaTor.WinForms.PathSelectorMode.FileOpen;
            this.pathSelectorSource.Name = "pathSelectorSource";
            this.pathSelectorSource.ShowNewFolderButton = false;
            this.pathSelectorSource.Size = new System.Drawing.Size(592, 37);
            this.pathSelectorSource.TabIndex = 6;
            // 
            // layoutControlItemSource
            // 
            this.layoutControlItemSource.Control = this.pathSelectorSource;
            this.layoutControlItemSource.Location = new System.Drawing.Point(0, 87);
            this.layoutControlItemSource.Name = "layoutControlItemSource";
            this.layoutControlItemSource.Size = new System.Drawing.Size(596, 41);
            this.layoutControlItemSource.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemSource.TextVisible = false;
            // 
            // labelControlDestinationInfo
            // 
            this.labelControlDestinationInfo.AllowHtmlString = true;
            this.labelControlDestinationInfo.Appearance.Image = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap32x32_Save;
            this.labelControlDestinationInfo.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControlDestinationInfo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlDestinationInfo.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftTop;
            this.labelControlDestinationInfo.IndentBetweenImageAndText = 20;
            this.labelControlDestinationInfo.Location = new System.Drawing.Point(16, 164);
            this.labelControlDestinationInfo.Name = "labelControlDestinationInfo";
            this.labelControlDestinationInfo.Size = new System.Drawing.Size(592, 36);
            this.labelControlDestinationInfo.StyleController = this.layoutControlMain;
            this.labelControlDestinationInfo.TabIndex = 7;
            // 
            // layoutControlItemDestinationInfo
            // 
            this.layoutControlItemDestinationInfo.Control = this.labelControlDestinationInfo;
            this.layoutControlItemDestinationInfo.Location = new System.Drawing.Point(0, 128);
            this.layoutControlItemDestinationInfo.Name = "layoutControlItemDestinationInfo";
            this.layoutControlItemDestinationInfo.Size = new System.Drawing.Size(596, 60);
            this.layoutControlItemDestinationInfo.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 20, 0);
            this.layoutControlItemDestinationInfo.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemDestinationInfo.TextVisible = false;
            // 
            // pathSelectorDestination
            // 
            this.pathSelectorDestination.AllowOverwrite = true;
            this.pathSelectorDestination.BackColor = System.Drawing.Color.Transparent;
            this.pathSelectorDestination.Description = null;
            this.pathSelectorDestination.DisableManualEditing = true;
            this.pathSelectorDestination.Filters = null;
            this.pathSelectorDestination.InitialDirectory = null;
            this.pathSelectorDestination.Location = new System.Drawing.Point(16, 204);
            this.pathSelectorDestination.Mode = IxdaTor.WinForms.PathSelectorMode.FileSave;
            this.pathSelectorDestination.Name = "pathSelectorDestination";
            this.pathSelectorDestination.ShowNewFolderButton = false;
            this.pathSelectorDestination.Size = new System.Drawing.Size(592, 38);
            this.pathSelectorDestination.TabIndex = 8;
            // 
            // layoutControlItemDestination
            // 
            this.layoutControlItemDestination.Control = this.pathSelectorDestination;
            this.layoutControlItemDestination.Location = new System.Drawing.Point(0, 188);
            this.layoutControlItemDestination.Name = "layoutControlItemDestination";
            this.layoutControlItemDestination.Size = new System.Drawing.Size(596, 42);
            this.layoutControlItemDestination.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemDestination.TextVisible = false;
            // 
            // emptySpaceItemBottom
            // 
            this.emptySpaceItemBottom.AllowHotTrack = false;
            this.emptySpaceItemBottom.Location = new System.Drawing.Point(0, 230);
            this.emptySpaceItemBottom.MinSize = new System.Drawing.Size(104, 24);
            this.emptySpaceItemBottom.Name = "emptySpaceItemBottom";
            this.emptySpaceItemBottom.Size = new System.Drawing.Size(596, 50);
            this.emptySpaceItemBottom.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItemBottom.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItemBottomSpace
            // 
            this.emptySpaceItemBottomSpace.AllowHotTrack = false;
            this.emptySpaceItemBottomSpace.Location = new System.Drawing.Point(0, 217);
            this.emptySpaceItemBottomSpace.MinSize = new System.Drawing.Size(104, 24);
            this.emptySpaceItemBottomSpace.Name = "emptySpaceItem1";
            this.emptySpaceItemBottomSpace.Size = new System.Drawing.Size(596, 53);
            this.emptySpaceItemBottomSpace.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItemBottomSpace.TextSize = new System.Drawing.Size(0, 0);
            // 
            // TA1Converter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(624, 351);
            this.HelpViewerVisible = false;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "TA1Converter";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).EndInit();
            this.layoutControlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlButtons)).EndInit();
            this.layoutControlButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSourceInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDestinationInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDestination)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemBottomSpace)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
