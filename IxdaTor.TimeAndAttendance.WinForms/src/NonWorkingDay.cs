/*
 * Edits a non-working-day record: a calendar picks one date, a label below spells that date out in
 * long form, and a text box holds a comment. GetEditObjectType ties the form to DbNonWorkingDay,
 * and Localize sets captions through Local.GetString. UpdateDateString refreshes the label when
 * the form is first shown and whenever the calendar's date changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;

using IxdaTor.Util;

using IxdaTor.TimeAndAttendance.Core;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    public class NonWorkingDay : DataForm
    {
        #region Private Fields

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.TextEdit textEditComment;
        private IxdaTor.WinForms.SingleDateNavigator singleDateNavigatorDate;
        private DevExpress.XtraEditors.LabelControl labelControlDateString;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemComment;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDate;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDateString;
        #endregion Private Fields

        #region Public Constructors

        public NonWorkingDay()
        {
            InitializeComponent();

            // select today

            this.singleDateNavigatorDate.DateTime = DateTime.Today;
            SetIcon(Bitmap16x16.DayView);
        }

        #endregion Public Constructors

        #region Protected Methods

        protected override Type GetEditObjectType()
        {
            return typeof(DbNonWorkingDay);
        }

        protected override void Localize()
        {
            base.Localize();

            Text = Local.GetString("Día inhábil");
            this.layoutControlItemDate.Text = Local.GetString("Fecha");
            this.layoutControlItemComment.Text = Local.GetString("Comentario");
        }

        #endregion Protected Methods

        #region Protected Methods/Overrides

        protected override void OnShown(System.EventArgs e)
        {
            base.OnShown(e);

            // Fills the label once the form is visible, so it matches the date the calendar holds
            // at that point.
            UpdateDateString();
        }

        #endregion Protected Methods/Overrides

        #region Private Methods

        private void SingleDateNavigatorDate_EditDateModified(object sender, System.EventArgs e)
        {
            UpdateDateString();
        }

        private void UpdateDateString()
        {
            // "D" formats with the current culture's long date pattern before FirstLetterToUpper
            // is applied.
            this.labelControlDateString.Text = singleDateNavigatorDate.DateTime.ToString("D").FirstLetterToUpper();
        }

        #endregion Private Methods

        #region Protected Methods/Overrides

        protected override void Dispose(bool disposing)
        {
            // components is released only on explicit disposal, not on the finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion Protected Methods/Overrides

        #region Private Methods

        /// <summary>
        /// Creates the three editors and their layout items, resizes the inherited layout panels
        /// and buttons, and wires EditDateModified to the label refresh, all between matching
        /// BeginInit/EndInit and Suspend/ResumeLayout calls.
        /// </summary>
        private void InitializeComponent()
        {
            this.textEditComment = new DevExpress.XtraEditors.TextEdit();
            this.labelControlDateString = new DevExpress.XtraEditors.LabelControl();
            this.singleDateNavigatorDate = new IxdaTor.WinForms.SingleDateNavigator();
            this.layoutControlItemComment = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemDateString = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).BeginInit();
            this.layoutControlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlButtons)).BeginInit();
            this.layoutControlButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditComment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.singleDateNavigatorDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemComment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDateString)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControlMain
            // 
            this.layoutControlMain.Controls.Add(this.textEditComment);
            this.layoutControlMain.Controls.Add(this.singleDateNavigatorDate);
            this.layoutControlMain.Controls.Add(this.labelControlDateString);
            this.layoutControlMain.Size = new System.Drawing.Size(314, 279);
            // 
            // layoutControlGroupMain
            // 
            this.layoutControlGroupMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemComment,
            this.layoutControlItemDate,
            this.layoutControlItemDateString});
            this.layoutControlGroupMain.Size = new System.Drawing.Size(314, 279);
            // 
            // layoutControlButtons
            // 
            this.layoutControlButtons.Location = new System.Drawing.Point(200, 279);
            this.layoutControlButtons.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(480, 338, 250, 350);
            this.layoutControlButtons.Size = new System.Drawing.Size(314, 57);
            this.layoutControlButtons.Controls.SetChildIndex(this.buttonExCancel, 0);
            this.layoutControlButtons.Controls.SetChildIndex(this.buttonExOK, 0);
            this.layoutControlButtons.Controls.SetChildIndex(this.buttonExClose, 0);
            // 
            // buttonExCancel
            // 
            this.buttonExCancel.Location = new System.Drawing.Point(208, 16);
            // 
            // buttonExOK
            // 
            this.buttonExOK.Location = new System.Drawing.Point(114, 16);
            // 
            // buttonExClose
            // 
            this.buttonExClose.Location = new System.Drawing.Point(20, 16);
            // 
            // textEditComment
            // 
            this.textEditComment.Location = new System.Drawing.Point(16, 257);
            this.textEditComment.Name = "textEditComment";
            this.textEditComment.Size = new System.Drawing.Size(282, 20);
            this.textEditComment.StyleController = this.layoutControlMain;
            this.textEditComment.TabIndex = 5;
            // 
            // labelControlDateString
            // 
            this.labelControlDateString.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControlDateString.Location = new System.Drawing.Point(16, 214);
            this.labelControlDateString.Name = "labelControlDateString";
            this.labelControlDateString.Size = new System.Drawing.Size(11, 13);
            this.labelControlDateString.StyleController = this.layoutControlMain;
            this.labelControlDateString.TabIndex = 7;
            this.labelControlDateString.Text = "￼";
            // 
            // singleDateNavigatorDate
            // 
            this.singleDateNavigatorDate.DateTime = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.singleDateNavigatorDate.HideYearNavigator = false;
            this.singleDateNavigatorDate.HighlightTodayCell = DevExpress.Utils.DefaultBoolean.Default;
            this.singleDateNavigatorDate.HotDate = null;
            this.singleDateNavigatorDate.Location = new System.Drawing.Point(16, 32);
            this.singleDateNavigatorDate.MaximumValue = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
            this.singleDateNavigatorDate.MinimumValue = new System.DateTime(((long)(0)));
            this.singleDateNavigatorDate.Multiselect = false;
            this.singleDateNavigatorDate.Name = "singleDateNavigatorDate";
            this.singleDateNavigatorDate.ShowWeekNumbers = false;
            this.singleDateNavigatorDate.Size = new System.Drawing.Size(282, 178);
            this.singleDateNavigatorDate.TabIndex = 6;
            this.singleDateNavigatorDate.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.singleDateNavigatorDate.EditDateModified += new System.EventHandler(this.SingleDateNavigatorDate_EditDateModified);
            // 
            // layoutControlItemComment
            // 
            this.layoutControlItemComment.Control = this.textEditComment;
            this.layoutControlItemComment.CustomizationFormText = "#Comment";
            this.layoutControlItemComment.Location = new System.Drawing.Point(0, 225);
            this.layoutControlItemComment.Name = "layoutControlItemComment";
            this.layoutControlItemComment.Size = new System.Drawing.Size(286, 40);
            this.layoutControlItemComment.Text = "￼";
            this.layoutControlItemComment.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemComment.TextSize = new System.Drawing.Size(11, 13);
            // 
            // layoutControlItemDate
            // 
            this.layoutControlItemDate.Control = this.singleDateNavigatorDate;
            this.layoutControlItemDate.CustomizationFormText = "#Date";
            this.layoutControlItemDate.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemDate.Name = "layoutControlItemDate";
            this.layoutControlItemDate.Size = new System.Drawing.Size(286, 198);
            this.layoutControlItemDate.Text = "￼";
            this.layoutControlItemDate.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemDate.TextSize = new System.Drawing.Size(11, 13);
            // 
            // layoutControlItemDateString
            // 
            this.layoutControlItemDateString.Control = this.labelControlDateString;
            this.layoutControlItemDateString.CustomizationFormText = "#DateText";
            this.layoutControlItemDateString.Location = new System.Drawing.Point(0, 198);
            this.layoutControlItemDateString.Name = "layoutControlItemDateString";
            this.layoutControlItemDateString.Size = new System.Drawing.Size(286, 27);
            this.layoutControlItemDateString.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 10);
            this.layoutControlItemDateString.Text = "#DateText";
            this.layoutControlItemDateString.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemDateString.TextVisible = false;
            // 
            // NonWorkingDay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(514, 336);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "NonWorkingDay";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).EndInit();
            this.layoutControlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlButtons)).EndInit();
            this.layoutControlButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditComment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.singleDateNavigatorDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemComment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDateString)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion Private Methods
    }
}
