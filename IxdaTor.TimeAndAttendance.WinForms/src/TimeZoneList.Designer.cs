namespace IxdaTor.TimeAndAttendance.WinForms
{
    partial class TimeZoneList
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraLayout.LayoutControl layoutControlMain;
        private DevExpress.XtraEditors.LabelControl labelControlLocalTime;
        private IxdaTor.WinForms.GridEx gridControlExTimeZone;
        private IxdaTor.WinForms.GridViewEx gridViewEx1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupMain;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemTimeZone;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemLocalTime;
        private DevExpress.XtraGrid.Columns.GridColumn ColumnDisplayName;
        private System.Windows.Forms.Timer timerSecondHand;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControlMain = new DevExpress.XtraLayout.LayoutControl();
            this.labelControlLocalTime = new DevExpress.XtraEditors.LabelControl();
            this.gridControlExTimeZone = new IxdaTor.WinForms.GridEx();
            this.gridViewEx1 = new IxdaTor.WinForms.GridViewEx();
            this.layoutControlGroupMain = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemTimeZone = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemLocalTime = new DevExpress.XtraLayout.LayoutControlItem();
            this.timerSecondHand = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).BeginInit();
            this.layoutControlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlExTimeZone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewEx1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTimeZone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLocalTime)).BeginInit();
            this.SuspendLayout();
            this.layoutControlMain.Controls.Add(this.labelControlLocalTime);
            this.layoutControlMain.Controls.Add(this.gridControlExTimeZone);
            this.layoutControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlMain.Location = new System.Drawing.Point(0, 0);
            this.layoutControlMain.Name = "layoutControlMain";
            this.layoutControlMain.Root = this.layoutControlGroupMain;
            this.layoutControlMain.Size = new System.Drawing.Size(507, 358);
            this.layoutControlMain.TabIndex = 0;
            this.layoutControlMain.Text = "layoutControl1";
            // 
            // labelControlLocalTime
            // 
            this.labelControlLocalTime.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlLocalTime.Location = new System.Drawing.Point(0, 345);
            this.labelControlLocalTime.Name = "labelControlLocalTime";
            this.labelControlLocalTime.Size = new System.Drawing.Size(507, 13);
            this.labelControlLocalTime.StyleController = this.layoutControlMain;
            this.labelControlLocalTime.TabIndex = 5;
            this.labelControlLocalTime.Text = "#LocalTime";
            // 
            // gridControlExTimeZone
            // 
            this.gridControlExTimeZone.Location = new System.Drawing.Point(0, 0);
            this.gridControlExTimeZone.MainView = this.gridViewEx1;
            this.gridControlExTimeZone.Name = "gridControlExTimeZone";
            this.gridControlExTimeZone.Size = new System.Drawing.Size(507, 340);
            this.gridControlExTimeZone.TabIndex = 4;
            this.gridControlExTimeZone.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewEx1});
            this.gridControlExTimeZone.FocusedRowObjectChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowObjectChangedEventHandler(this.GridControlExTimeZone_FocusedRowObjectChanged);
            this.gridControlExTimeZone.Localize += new System.EventHandler(this.GridControlExTimeZone_Localize);
            this.gridControlExTimeZone.SetColumns += new System.EventHandler(this.GridControlExTimeZone_SetColumns);
            this.gridControlExTimeZone.SetDataSource += new System.EventHandler<IxdaTor.WinForms.DataSourceEventArgs>(this.GridControlExTimeZone_SetDataSource);
            this.gridControlExTimeZone.DataSourceSet += new System.EventHandler(this.GridControlExTimeZone_DataSourceSet);
            // 
            // gridViewEx1
            // 
            this.gridViewEx1.GridControl = this.gridControlExTimeZone;
            this.gridViewEx1.Name = "gridViewEx1";
            // 
            // layoutControlGroupMain
            // 
            this.layoutControlGroupMain.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupMain.GroupBordersVisible = false;
            this.layoutControlGroupMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemTimeZone,
            this.layoutControlItemLocalTime});
            this.layoutControlGroupMain.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupMain.Name = "layoutControlGroupMain";
            this.layoutControlGroupMain.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroupMain.Size = new System.Drawing.Size(507, 358);
            this.layoutControlGroupMain.TextVisible = false;
            // 
            // layoutControlItemTimeZone
            // 
            this.layoutControlItemTimeZone.Control = this.gridControlExTimeZone;
            this.layoutControlItemTimeZone.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemTimeZone.Name = "layoutControlItemTimeZone";
            this.layoutControlItemTimeZone.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItemTimeZone.Size = new System.Drawing.Size(507, 340);
            this.layoutControlItemTimeZone.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemTimeZone.TextVisible = false;
            // 
            // layoutControlItemLocalTime
            // 
            this.layoutControlItemLocalTime.Control = this.labelControlLocalTime;
            this.layoutControlItemLocalTime.Location = new System.Drawing.Point(0, 340);
            this.layoutControlItemLocalTime.Name = "layoutControlItemLocalTime";
            this.layoutControlItemLocalTime.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 5, 0);
            this.layoutControlItemLocalTime.Size = new System.Drawing.Size(507, 18);
            this.layoutControlItemLocalTime.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemLocalTime.TextVisible = false;
            // 
            // timerSecondHand
            // 
            this.timerSecondHand.Enabled = true;
            this.timerSecondHand.Interval = 1000;
            this.timerSecondHand.Tick += new System.EventHandler(this.TimerSecondHand_Tick);
            // 
            // TimeZoneList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControlMain);
            this.Name = "TimeZoneList";
            this.Size = new System.Drawing.Size(507, 358);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).EndInit();
            this.layoutControlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlExTimeZone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewEx1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTimeZone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLocalTime)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
