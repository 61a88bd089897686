namespace IxdaTor.TimeAndAttendance.WinForms
{
    partial class MessageEditor
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de componentes

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.textEditFrom = new DevExpress.XtraEditors.TextEdit();
            this.memoEditText = new DevExpress.XtraEditors.MemoEdit();
            this.panelControlWhenToShow = new DevExpress.XtraEditors.PanelControl();
            this.radioCheckEditShowNever = new IxdaTor.WinForms.RadioCheckEdit();
            this.labelControlShowRangeEnd = new DevExpress.XtraEditors.LabelControl();
            this.dateEditShowRangeEnd = new DevExpress.XtraEditors.DateEdit();
            this.labelControlShowRangeStart = new DevExpress.XtraEditors.LabelControl();
            this.dateEditShowRangeStart = new DevExpress.XtraEditors.DateEdit();
            this.radioCheckEditShowSpecificRange = new IxdaTor.WinForms.RadioCheckEdit();
            this.radioCheckEditShowNextClockInOrOut = new IxdaTor.WinForms.RadioCheckEdit();
            this.dateEditLastShown = new DevExpress.XtraEditors.DateEdit();
            this.dateEditFirstShown = new DevExpress.XtraEditors.DateEdit();
            this.dateEditCreated = new DevExpress.XtraEditors.DateEdit();
            this.layoutControlItemFrom = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemText = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemLastShown = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemFirstShown = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemCreated = new DevExpress.XtraLayout.LayoutControlItem();
            this.esiSeparator = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItemWhenToShow = new DevExpress.XtraLayout.LayoutControlItem();
            this.timerCreated = new System.Windows.Forms.Timer();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).BeginInit();
            this.layoutControlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlButtons)).BeginInit();
            this.layoutControlButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlWhenToShow)).BeginInit();
            this.panelControlWhenToShow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioCheckEditShowNever.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditShowRangeEnd.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditShowRangeEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditShowRangeStart.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditShowRangeStart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioCheckEditShowSpecificRange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioCheckEditShowNextClockInOrOut.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditLastShown.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditLastShown.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditCreated.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditCreated.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditFirstShown.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditFirstShown.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLastShown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFirstShown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCreated)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.esiSeparator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemWhenToShow)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControlMain
            // 
            this.layoutControlMain.Controls.Add(this.textEditFrom);
            this.layoutControlMain.Controls.Add(this.memoEditText);
            this.layoutControlMain.Controls.Add(this.dateEditLastShown);
            this.layoutControlMain.Controls.Add(this.dateEditFirstShown);
            this.layoutControlMain.Controls.Add(this.dateEditCreated);
            this.layoutControlMain.Controls.Add(this.panelControlWhenToShow);
            this.layoutControlMain.Size = new System.Drawing.Size(629, 374);
            // 
            // layoutControlGroupMain
            // 
            this.layoutControlGroupMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemFrom,
            this.layoutControlItemText,
            this.layoutControlItemLastShown,
            this.layoutControlItemFirstShown,
            this.layoutControlItemCreated,
            this.esiSeparator,
            this.layoutControlItemWhenToShow});
            this.layoutControlGroupMain.Size = new System.Drawing.Size(629, 374);
            // 
            // layoutControlButtons
            // 
            this.layoutControlButtons.Location = new System.Drawing.Point(200, 374);
            this.layoutControlButtons.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(480, 338, 250, 350);
            this.layoutControlButtons.Size = new System.Drawing.Size(629, 57);
            this.layoutControlButtons.Controls.SetChildIndex(this.panelExtra, 0);
            this.layoutControlButtons.Controls.SetChildIndex(this.buttonExCancel, 0);
            this.layoutControlButtons.Controls.SetChildIndex(this.buttonExOK, 0);
            this.layoutControlButtons.Controls.SetChildIndex(this.buttonExClose, 0);
            // 
            // buttonExCancel
            // 
            this.buttonExCancel.Location = new System.Drawing.Point(523, 16);
            // 
            // buttonExOK
            // 
            this.buttonExOK.Location = new System.Drawing.Point(429, 16);
            // 
            // buttonExClose
            // 
            this.buttonExClose.Location = new System.Drawing.Point(335, 16);
            // 
            // panelExtra
            // 
            this.panelExtra.Size = new System.Drawing.Size(315, 25);
            // 
            // panelControlWhenToShow
            // 
            this.panelControlWhenToShow.Appearance.BackColor = System.Drawing.Color.White;
            this.panelControlWhenToShow.Appearance.Options.UseBackColor = true;
            this.panelControlWhenToShow.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControlWhenToShow.Controls.Add(this.radioCheckEditShowNever);
            this.panelControlWhenToShow.Controls.Add(this.labelControlShowRangeEnd);
            this.panelControlWhenToShow.Controls.Add(this.dateEditShowRangeEnd);
            this.panelControlWhenToShow.Controls.Add(this.labelControlShowRangeStart);
            this.panelControlWhenToShow.Controls.Add(this.dateEditShowRangeStart);
            this.panelControlWhenToShow.Controls.Add(this.radioCheckEditShowSpecificRange);
            this.panelControlWhenToShow.Controls.Add(this.radioCheckEditShowNextClockInOrOut);
            this.panelControlWhenToShow.Location = new System.Drawing.Point(16, 16);
            this.panelControlWhenToShow.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.panelControlWhenToShow.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelControlWhenToShow.Name = "panelControlWhenToShow";
            this.panelControlWhenToShow.Size = new System.Drawing.Size(278, 133);
            this.panelControlWhenToShow.TabIndex = 5;
            this.panelControlWhenToShow.Paint += new System.Windows.Forms.PaintEventHandler(this.PanelControlWhenToShow_Paint);
            // 
            // radioCheckEditShowNever
            // 
            this.radioCheckEditShowNever.Location = new System.Drawing.Point(6, 105);
            this.radioCheckEditShowNever.Name = "radioCheckEditShowNever";
            this.radioCheckEditShowNever.Properties.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
            this.radioCheckEditShowNever.Properties.Caption = "#ShowNever";
            this.radioCheckEditShowNever.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Default;
            this.radioCheckEditShowNever.Selected = false;
            this.radioCheckEditShowNever.Size = new System.Drawing.Size(264, 19);
            this.radioCheckEditShowNever.TabIndex = 25;
            this.radioCheckEditShowNever.Value = 0;
            // 
            // labelControlShowRangeEnd
            // 
            this.labelControlShowRangeEnd.Enabled = false;
            this.labelControlShowRangeEnd.Location = new System.Drawing.Point(32, 81);
            this.labelControlShowRangeEnd.Name = "labelControlShowRangeEnd";
            this.labelControlShowRangeEnd.Size = new System.Drawing.Size(26, 13);
            this.labelControlShowRangeEnd.TabIndex = 24;
            this.labelControlShowRangeEnd.Text = "#End";
            // 
            // dateEditShowRangeEnd
            // 
            this.dateEditShowRangeEnd.EditValue = null;
            this.dateEditShowRangeEnd.Enabled = false;
            this.dateEditShowRangeEnd.Location = new System.Drawing.Point(70, 78);
            this.dateEditShowRangeEnd.Name = "dateEditShowRangeEnd";
            this.dateEditShowRangeEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditShowRangeEnd.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditShowRangeEnd.Properties.DisplayFormat.FormatString = "D";
            this.dateEditShowRangeEnd.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateEditShowRangeEnd.Properties.Mask.EditMask = "D";
            this.dateEditShowRangeEnd.Size = new System.Drawing.Size(200, 20);
            this.dateEditShowRangeEnd.TabIndex = 23;
            // 
            // labelControlShowRangeStart
            // 
            this.labelControlShowRangeStart.Enabled = false;
            this.labelControlShowRangeStart.Location = new System.Drawing.Point(32, 55);
            this.labelControlShowRangeStart.Name = "labelControlShowRangeStart";
            this.labelControlShowRangeStart.Size = new System.Drawing.Size(32, 13);
            this.labelControlShowRangeStart.TabIndex = 22;
            this.labelControlShowRangeStart.Text = "#Start";
            // 
            // dateEditShowRangeStart
            // 
            this.dateEditShowRangeStart.EditValue = null;
            this.dateEditShowRangeStart.Enabled = false;
            this.dateEditShowRangeStart.Location = new System.Drawing.Point(70, 52);
            this.dateEditShowRangeStart.Name = "dateEditShowRangeStart";
            this.dateEditShowRangeStart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditShowRangeStart.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditShowRangeStart.Properties.DisplayFormat.FormatString = "D";
            this.dateEditShowRangeStart.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateEditShowRangeStart.Properties.Mask.EditMask = "D";
            this.dateEditShowRangeStart.Size = new System.Drawing.Size(200, 20);
            this.dateEditShowRangeStart.TabIndex = 21;
            // 
            // radioCheckEditShowSpecificRange
            // 
            this.radioCheckEditShowSpecificRange.Location = new System.Drawing.Point(6, 30);
            this.radioCheckEditShowSpecificRange.Name = "radioCheckEditShowSpecificRange";
            this.radioCheckEditShowSpecificRange.Properties.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
            this.radioCheckEditShowSpecificRange.Properties.Caption = "#ShowSpecificRange";
            this.radioCheckEditShowSpecificRange.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Default;
            this.radioCheckEditShowSpecificRange.Selected = false;
            this.radioCheckEditShowSpecificRange.Size = new System.Drawing.Size(264, 19);
            this.radioCheckEditShowSpecificRange.TabIndex = 20;
            this.radioCheckEditShowSpecificRange.Value = 0;
            this.radioCheckEditShowSpecificRange.CheckedChanged += new System.EventHandler(this.RadioCheckEditShowSpecificRange_CheckedChanged);
            // 
            // radioCheckEditShowNextClockInOrOut
            // 
            this.radioCheckEditShowNextClockInOrOut.EditValue = true;
            this.radioCheckEditShowNextClockInOrOut.Location = new System.Drawing.Point(6, 6);
            this.radioCheckEditShowNextClockInOrOut.Name = "radioCheckEditShowNextClockInOrOut";
            this.radioCheckEditShowNextClockInOrOut.Properties.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
            this.radioCheckEditShowNextClockInOrOut.Properties.Caption = "#ShowNextClockInOrOut";
            this.radioCheckEditShowNextClockInOrOut.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Default;
            this.radioCheckEditShowNextClockInOrOut.Selected = true;
            this.radioCheckEditShowNextClockInOrOut.Size = new System.Drawing.Size(264, 19);
            this.radioCheckEditShowNextClockInOrOut.TabIndex = 19;
            this.radioCheckEditShowNextClockInOrOut.Value = 0;
            // 
            // textEditFrom
            // 
            this.textEditFrom.Location = new System.Drawing.Point(373, 16);
            this.textEditFrom.Name = "textEditFrom";
            this.textEditFrom.Properties.ReadOnly = true;
            this.textEditFrom.Size = new System.Drawing.Size(240, 20);
            this.textEditFrom.StyleController = this.layoutControlMain;
            this.textEditFrom.TabIndex = 4;
            // 
            // dateEditLastShown
            // 
            this.dateEditLastShown.EditValue = null;
            this.dateEditLastShown.Location = new System.Drawing.Point(373, 107);
            this.dateEditLastShown.Name = "dateEditLastShown";
            this.dateEditLastShown.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditLastShown.Properties.DisplayFormat.FormatString = "f";
            this.dateEditLastShown.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateEditLastShown.Properties.Mask.EditMask = "f";
            this.dateEditLastShown.Properties.ReadOnly = true;
            this.dateEditLastShown.Size = new System.Drawing.Size(240, 20);
            this.dateEditLastShown.StyleController = this.layoutControlMain;
            this.dateEditLastShown.TabIndex = 7;
            this.dateEditLastShown.EditValueChanged += new System.EventHandler(this.DateEditShown_EditValueChanged);
            // 
            // memoEditText
            // 
            this.memoEditText.Location = new System.Drawing.Point(16, 169);
            this.memoEditText.Name = "memoEditText";
            this.memoEditText.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.memoEditText.Properties.Appearance.Options.UseFont = true;
            this.memoEditText.Size = new System.Drawing.Size(597, 203);
            this.memoEditText.StyleController = this.layoutControlMain;
            this.memoEditText.TabIndex = 6;
            // 
            // dateEditCreated
            // 
            this.dateEditCreated.EditValue = null;
            this.dateEditCreated.Location = new System.Drawing.Point(373, 53);
            this.dateEditCreated.Name = "dateEditCreated";
            this.dateEditCreated.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditCreated.Properties.DisplayFormat.FormatString = "f";
            this.dateEditCreated.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateEditCreated.Properties.Mask.EditMask = "f";
            this.dateEditCreated.Properties.ReadOnly = true;
            this.dateEditCreated.Size = new System.Drawing.Size(240, 20);
            this.dateEditCreated.StyleController = this.layoutControlMain;
            this.dateEditCreated.TabIndex = 9;
            // 
            // dateEditFirstShown
            // 
            this.dateEditFirstShown.EditValue = null;
            this.dateEditFirstShown.Location = new System.Drawing.Point(373, 80);
            this.dateEditFirstShown.Name = "dateEditFirstShown";
            this.dateEditFirstShown.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditFirstShown.Properties.DisplayFormat.FormatString = "f";
            this.dateEditFirstShown.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateEditFirstShown.Properties.Mask.EditMask = "f";
            this.dateEditFirstShown.Properties.ReadOnly = true;
            this.dateEditFirstShown.Size = new System.Drawing.Size(240, 20);
            this.dateEditFirstShown.StyleController = this.layoutControlMain;
            this.dateEditFirstShown.TabIndex = 8;
            this.dateEditFirstShown.EditValueChanged += new System.EventHandler(this.DateEditShown_EditValueChanged);
            // 
            // layoutControlItemFrom
            // 
            this.layoutControlItemFrom.Control = this.textEditFrom;
            this.layoutControlItemFrom.CustomizationFormText = "#From";
            this.layoutControlItemFrom.Location = new System.Drawing.Point(292, 0);
            this.layoutControlItemFrom.Name = "layoutControlItemFrom";
            this.layoutControlItemFrom.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 15);
            this.layoutControlItemFrom.Size = new System.Drawing.Size(309, 37);
            this.layoutControlItemFrom.Text = "#From";
            this.layoutControlItemFrom.TextSize = new System.Drawing.Size(61, 13);
            // 
            // layoutControlItemText
            // 
            this.layoutControlItemText.Control = this.memoEditText;
            this.layoutControlItemText.CustomizationFormText = "#Text";
            this.layoutControlItemText.Location = new System.Drawing.Point(0, 137);
            this.layoutControlItemText.Name = "layoutControlItemText";
            this.layoutControlItemText.Size = new System.Drawing.Size(601, 223);
            this.layoutControlItemText.Text = "#Text";
            this.layoutControlItemText.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemText.TextSize = new System.Drawing.Size(61, 13);
            // 
            // layoutControlItemLastShown
            // 
            this.layoutControlItemLastShown.Control = this.dateEditLastShown;
            this.layoutControlItemLastShown.CustomizationFormText = "#LastShown";
            this.layoutControlItemLastShown.Location = new System.Drawing.Point(292, 91);
            this.layoutControlItemLastShown.Name = "layoutControlItemLastShown";
            this.layoutControlItemLastShown.Size = new System.Drawing.Size(309, 24);
            this.layoutControlItemLastShown.Text = "#LastShown";
            this.layoutControlItemLastShown.TextSize = new System.Drawing.Size(61, 13);
            // 
            // layoutControlItemFirstShown
            // 
            this.layoutControlItemFirstShown.Control = this.dateEditFirstShown;
            this.layoutControlItemFirstShown.CustomizationFormText = "#FirstShown";
            this.layoutControlItemFirstShown.Location = new System.Drawing.Point(292, 64);
            this.layoutControlItemFirstShown.Name = "layoutControlItemFirstShown";
            this.layoutControlItemFirstShown.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 5);
            this.layoutControlItemFirstShown.Size = new System.Drawing.Size(309, 27);
            this.layoutControlItemFirstShown.Text = "#FirstShown";
            this.layoutControlItemFirstShown.TextSize = new System.Drawing.Size(61, 13);
            // 
            // layoutControlItemCreated
            // 
            this.layoutControlItemCreated.Control = this.dateEditCreated;
            this.layoutControlItemCreated.CustomizationFormText = "#Created";
            this.layoutControlItemCreated.Location = new System.Drawing.Point(292, 37);
            this.layoutControlItemCreated.Name = "layoutControlItemCreated";
            this.layoutControlItemCreated.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 5);
            this.layoutControlItemCreated.Size = new System.Drawing.Size(309, 27);
            this.layoutControlItemCreated.Text = "#Created";
            this.layoutControlItemCreated.TextSize = new System.Drawing.Size(61, 13);
            // 
            // esiSeparator
            // 
            this.esiSeparator.AllowHotTrack = false;
            this.esiSeparator.CustomizationFormText = "esiSeparator";
            this.esiSeparator.Location = new System.Drawing.Point(292, 115);
            this.esiSeparator.Name = "esiSeparator";
            this.esiSeparator.Size = new System.Drawing.Size(309, 22);
            this.esiSeparator.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItemWhenToShow
            // 
            this.layoutControlItemWhenToShow.Control = this.panelControlWhenToShow;
            this.layoutControlItemWhenToShow.CustomizationFormText = "#WhenToShow";
            this.layoutControlItemWhenToShow.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemWhenToShow.MinSize = new System.Drawing.Size(104, 40);
            this.layoutControlItemWhenToShow.Name = "layoutControlItemWhenToShow";
            this.layoutControlItemWhenToShow.Size = new System.Drawing.Size(292, 137);
            this.layoutControlItemWhenToShow.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemWhenToShow.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 10, 0, 0);
            this.layoutControlItemWhenToShow.Text = "#WhenToShow";
            this.layoutControlItemWhenToShow.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemWhenToShow.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemWhenToShow.TextVisible = false;
            // 
            // timerCreated
            // 
            this.timerCreated.Tick += new System.EventHandler(this.TimerCreated_Tick);
            // 
            // MessageEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(829, 431);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "MessageEditor";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).EndInit();
            this.layoutControlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlButtons)).EndInit();
            this.layoutControlButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControlWhenToShow)).EndInit();
            this.panelControlWhenToShow.ResumeLayout(false);
            this.panelControlWhenToShow.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioCheckEditShowNever.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditShowRangeEnd.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditShowRangeEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditShowRangeStart.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditShowRangeStart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioCheckEditShowSpecificRange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioCheckEditShowNextClockInOrOut.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditLastShown.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditLastShown.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditCreated.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditCreated.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditFirstShown.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditFirstShown.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLastShown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFirstShown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCreated)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.esiSeparator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemWhenToShow)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.TextEdit textEditFrom;
        private DevExpress.XtraEditors.MemoEdit memoEditText;
        private DevExpress.XtraEditors.DateEdit dateEditLastShown;
        private DevExpress.XtraEditors.DateEdit dateEditFirstShown;
        private DevExpress.XtraEditors.DateEdit dateEditCreated;
        private DevExpress.XtraEditors.PanelControl panelControlWhenToShow;
        private IxdaTor.WinForms.RadioCheckEdit radioCheckEditShowNever;
        private DevExpress.XtraEditors.LabelControl labelControlShowRangeEnd;
        private DevExpress.XtraEditors.DateEdit dateEditShowRangeEnd;
        private DevExpress.XtraEditors.LabelControl labelControlShowRangeStart;
        private DevExpress.XtraEditors.DateEdit dateEditShowRangeStart;
        private IxdaTor.WinForms.RadioCheckEdit radioCheckEditShowSpecificRange;
        private IxdaTor.WinForms.RadioCheckEdit radioCheckEditShowNextClockInOrOut;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemFrom;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemText;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemLastShown;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemFirstShown;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCreated;
        private DevExpress.XtraLayout.EmptySpaceItem esiSeparator;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemWhenToShow;
        internal System.Windows.Forms.Timer timerCreated;
    }
}
