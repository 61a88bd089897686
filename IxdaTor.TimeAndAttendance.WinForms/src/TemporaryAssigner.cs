/*
 * A one-row panel showing a selected label beside Change and Remove buttons, meant to be
 * subclassed around an employee record. Each button click first checks the employee's connection
 * and then raises a public event with the panel itself as sender. Subclasses call
 * EnsureEmployeeExistence to reload the employee; if the load fails, it shows an alert and raises
 * CannotLoadObjectsExceptionHappened. Captions and tab order are applied on load, after the
 * designer layout is built in the constructor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraLayout.Helpers;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.WinForms;
using static IxdaTor.TimeAndAttendance.Core.Local;
using static IxdaTor.TimeAndAttendance.Core.Ws;
using static IxdaTor.WinForms.ControlExtensions;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    public class TemporaryAssigner : XtraUserControl
    {
        private IContainer components;
        internal DevExpress.XtraLayout.LayoutControl layoutControlSchedule;
        internal ButtonEx buttonExRemove;
        internal ButtonEx buttonExChange;
        internal DevExpress.XtraEditors.LabelControl labelControlSelected;
        internal DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupMain;
        internal DevExpress.XtraLayout.LayoutControlItem layoutControlItemSelected;
        internal DevExpress.XtraLayout.LayoutControlItem layoutControlItemChange;
        internal DevExpress.XtraLayout.LayoutControlItem layoutControlItemRemove;

        public TemporaryAssigner()
        {
            InitializeComponent();
            // This must run after InitializeComponent. The SuperTip properties cast the tips
            // created here and would fail without them.
            SuperToolTipEx.CreateSuperTip(buttonExChange);
            SuperToolTipEx.CreateSuperTip(buttonExRemove);
            SuperToolTipEx.CreateSuperTip(labelControlSelected, true);
        }

        /// <summary>
        /// Raised only from EnsureEmployeeExistence, after the user has been alerted, with this
        /// panel as sender.
        /// </summary>
        public event EventHandler CannotLoadObjectsExceptionHappened;

        public event EventHandler ChangeButtonClick;

        public event EventHandler RemoveButtonClick;

        public event EventHandler ValueChanged;

        protected SuperToolTipEx ChangeButtonSuperTip => (SuperToolTipEx)buttonExChange.SuperTip;

        /// <summary>
        /// Subclasses must override both accessors. Every base member that reads Employee,
        /// including the button handlers, throws until they do.
        /// </summary>
        protected virtual DbEmployee Employee
        {
            get => throw new ChildrenMustImplementException();

            set => throw new ChildrenMustImplementException();
        }

        protected SuperToolTipEx RemoveButtonSuperTip => (SuperToolTipEx)buttonExRemove.SuperTip;

        /// <summary>
        /// The label's tip is created with an extra true argument, unlike the buttons' tips, so it
        /// may behave differently from the other two.
        /// </summary>
        protected SuperToolTipEx SelectedLabelSuperTip => (SuperToolTipEx)labelControlSelected.SuperTip;

        /// <summary>
        /// Returns false when the connection check fails or the reload throws. Callers must not use
        /// Employee after a false result.
        /// </summary>
        protected bool EnsureEmployeeExistence()
        {
            // Employee is read here, outside the try block, so a subclass that has not overridden
            // it throws ChildrenMustImplementException straight to the caller.
            if (!EnsureValidConnection(Employee))
            {
                return false;
            }

            try
            {
                // The filter catches only NullReferenceException and CannotLoadObjectsException;
                // any other exception from Reload reaches the caller.
                Employee.Reload();
                return true;
            }
            catch (Exception exception) when (
                exception is NullReferenceException ||
                exception is DevExpress.Xpo.Exceptions.CannotLoadObjectsException)
            {
                // The alert comes before the event, so the user sees the message before
                // subscribers react.
                MsgBox.Alert(
                    FindForm(),
                    Local.CannotLoadObjectsExceptionMessage);

                OnCannotLoadObjectsExceptionHappened(this, EventArgs.Empty);
                return false;
            }
        }

        /// <summary>
        /// An override that does not call the base version leaves both button captions unassigned,
        /// because the designer code sets no Text on either button.
        /// </summary>
        protected virtual void Localize()
        {
            buttonExChange.Text = Local.GetString("Cambiar");
            buttonExRemove.Text = Local.GetString("Restablecer");
        }

        /// <summary>
        /// Unlike the other raisers, this one is not virtual, so subclasses can call it but cannot
        /// change how it is raised.
        /// </summary>
        protected void OnCannotLoadObjectsExceptionHappened(object sender, EventArgs e)
        {
            CannotLoadObjectsExceptionHappened?.Invoke(sender, e);
        }

        protected virtual void OnChangeButtonClick(object sender, EventArgs e)
        {
            ChangeButtonClick?.Invoke(sender, e);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // This runs after base.OnLoad, so Load subscribers still see the buttons before their
            // captions are set.
            Localize();
            this.SetDefaultTabOrder();
        }

        protected virtual void OnRemoveButtonClick(object sender, EventArgs e)
        {
            RemoveButtonClick?.Invoke(sender, e);
        }

        /// <summary>
        /// Only subclasses can raise ValueChanged through this; nothing in this class calls it.
        /// </summary>
        protected virtual void OnValueChanged(object sender, EventArgs e)
        {
            ValueChanged?.Invoke(sender, e);
        }

        private void ButtonExChange_Click(object sender, EventArgs e)
        {
            // Only the connection is checked here. Reloading the employee is left to subscribers.
            if (!EnsureValidConnection(Employee))
            {
                return;
            }

            // Passes this rather than the button as sender, so subscribers receive the panel.
            OnChangeButtonClick(this, e);
        }

        private void ButtonExRemove_Click(object sender, EventArgs e)
        {
            // Same guard as the Change button: if the check fails, RemoveButtonClick is not
            // raised.
            if (!EnsureValidConnection(Employee))
            {
                return;
            }

            OnRemoveButtonClick(this, e);
        }

        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so it can be null here.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The layout spans 700 pixels: the label item is 540 wide, and each button item is 79
        /// wide, at x 540 and x 619. That fills 698 pixels. Each button is held at 75 pixels by
        /// equal minimum and maximum widths. Both buttons start disabled and cannot take focus.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControlSchedule = new DevExpress.XtraLayout.LayoutControl();
            this.buttonExRemove = new IxdaTor.WinForms.ButtonEx();
            this.buttonExChange = new IxdaTor.WinForms.ButtonEx();
            this.labelControlSelected = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlGroupMain = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemSelected = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemChange = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemRemove = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlSchedule)).BeginInit();
            this.layoutControlSchedule.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSelected)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemChange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemRemove)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControlSchedule
            // 
            this.layoutControlSchedule.Controls.Add(this.buttonExRemove);
            this.layoutControlSchedule.Controls.Add(this.buttonExChange);
            this.layoutControlSchedule.Controls.Add(this.labelControlSelected);
            this.layoutControlSchedule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlSchedule.Location = new System.Drawing.Point(0, 0);
            this.layoutControlSchedule.Name = "layoutControlSchedule";
            this.layoutControlSchedule.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(47, 119, 250, 350);
            this.layoutControlSchedule.Root = this.layoutControlGroupMain;
            this.layoutControlSchedule.Size = new System.Drawing.Size(700, 50);
            this.layoutControlSchedule.TabIndex = 1;
            this.layoutControlSchedule.Text = "LayoutControl1";
            // 
            // buttonExRemove
            // 
            this.buttonExRemove.AllowFocus = false;
            this.buttonExRemove.Enabled = false;
            this.buttonExRemove.ImageToTextIndent = 10;
            this.buttonExRemove.Location = new System.Drawing.Point(622, 22);
            this.buttonExRemove.MaximumSize = new System.Drawing.Size(75, 0);
            this.buttonExRemove.MinimumSize = new System.Drawing.Size(75, 0);
            this.buttonExRemove.Name = "buttonExRemove";
            this.buttonExRemove.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.buttonExRemove.Size = new System.Drawing.Size(75, 20);
            this.buttonExRemove.StyleController = this.layoutControlSchedule;
            this.buttonExRemove.TabIndex = 10;
            this.buttonExRemove.Click += new System.EventHandler(this.ButtonExRemove_Click);
            // 
            // buttonExChange
            // 
            this.buttonExChange.AllowFocus = false;
            this.buttonExChange.Enabled = false;
            this.buttonExChange.ImageToTextIndent = 10;
            this.buttonExChange.Location = new System.Drawing.Point(543, 22);
            this.buttonExChange.MaximumSize = new System.Drawing.Size(75, 0);
            this.buttonExChange.MinimumSize = new System.Drawing.Size(75, 0);
            this.buttonExChange.Name = "buttonExChange";
            this.buttonExChange.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.buttonExChange.Size = new System.Drawing.Size(75, 20);
            this.buttonExChange.StyleController = this.layoutControlSchedule;
            this.buttonExChange.TabIndex = 9;
            this.buttonExChange.Click += new System.EventHandler(this.ButtonExChange_Click);
            // 
            // labelControlSelected
            // 
            this.labelControlSelected.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.labelControlSelected.Location = new System.Drawing.Point(3, 22);
            this.labelControlSelected.Name = "labelControlSelected";
            this.labelControlSelected.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.labelControlSelected.Size = new System.Drawing.Size(536, 25);
            this.labelControlSelected.StyleController = this.layoutControlSchedule;
            this.labelControlSelected.TabIndex = 8;
            // 
            // layoutControlGroupMain
            // 
            this.layoutControlGroupMain.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemSelected,
            this.layoutControlItemChange,
            this.layoutControlItemRemove});
            this.layoutControlGroupMain.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupMain.Name = "layoutControlGroupMain";
            this.layoutControlGroupMain.Padding = new DevExpress.XtraLayout.Utils.Padding(0);
            this.layoutControlGroupMain.Size = new System.Drawing.Size(700, 50);
            // 
            // layoutControlItemSelected
            // 
            this.layoutControlItemSelected.Control = this.labelControlSelected;
            this.layoutControlItemSelected.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemSelected.MinSize = new System.Drawing.Size(4, 17);
            this.layoutControlItemSelected.Name = "layoutControlItemSelected";
            this.layoutControlItemSelected.Size = new System.Drawing.Size(540, 29);
            this.layoutControlItemSelected.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemSelected.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemSelected.TextVisible = false;
            // 
            // layoutControlItemChange
            // 
            this.layoutControlItemChange.Control = this.buttonExChange;
            this.layoutControlItemChange.Location = new System.Drawing.Point(540, 0);
            this.layoutControlItemChange.Name = "layoutControlItemChange";
            this.layoutControlItemChange.Size = new System.Drawing.Size(79, 29);
            this.layoutControlItemChange.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemChange.TextVisible = false;
            // 
            // layoutControlItemRemove
            // 
            this.layoutControlItemRemove.Control = this.buttonExRemove;
            this.layoutControlItemRemove.Location = new System.Drawing.Point(619, 0);
            this.layoutControlItemRemove.Name = "layoutControlItemRemove";
            this.layoutControlItemRemove.Size = new System.Drawing.Size(79, 29);
            this.layoutControlItemRemove.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemRemove.TextVisible = false;
            // 
            // TemporaryAssigner
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControlSchedule);
            this.Name = "TemporaryAssigner";
            this.Size = new System.Drawing.Size(700, 50);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlSchedule)).EndInit();
            this.layoutControlSchedule.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSelected)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemChange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemRemove)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
