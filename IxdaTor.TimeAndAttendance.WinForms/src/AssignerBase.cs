/*
 * Hosts an Assigner control in a dialog and uses that control's grid as the list of choices.
 * ShowDialogEx opens the form only when the grid has rows, and returns DialogResult.None without
 * showing it otherwise. While it is open, the double-click handler is attached in OnLoad and
 * removed in OnClosing. OK, whether clicked or reached by double-clicking a row, is refused unless
 * a row is focused.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    public class AssignerBase : DataForm, ISpecialDialogShower
    {
        public AssignerBase()
        {
            InitializeComponent();
        }

        private DataGrid Grid
        {
            get { return assignerAssignment.Grid; }
        }

        protected override Control FirstFocusableControl
        {
            get { return Grid; }
        }

        public DialogResult ShowDialogEx(IWin32Window owner)
        {
            // The grid is initialized first so that RowCount reflects its rows before deciding
            // whether to open.
            Grid.ForceInitialize();

            if (Grid.MainGridView.RowCount == 0)
            {
                string msg = Local.GetString("No se encontraron elementos para mostrar.");
                MsgBox.Alert(this, msg);

                // None tells the caller that the dialog was never shown, as opposed to OK or
                // Cancel.
                return DialogResult.None;
            }
            else
            {
                return ShowDialog(owner);
            }
        }

        protected override void OnOKClicking(CancelEventArgs e)
        {
            base.OnOKClicking(e);

            if (Grid.FocusedObject == null)
            {
                MsgBox.Alert(this, Local.CannotLoadObjectsExceptionMessage);
                // The grid is reloaded and the close is cancelled, so the user picks again from
                // refreshed rows.
                Grid.Reload();
                e.Cancel = true;
            }
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);

            Grid.RowDoubleClick -= Grid_RowDoubleClick;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (Util.Runtime.IsRunning())
            {
                Grid.RowDoubleClick += Grid_RowDoubleClick;

                Grid.BestFitColumns(true);
            }
        }

        private void Grid_RowDoubleClick(object sender, RowDoubleClickEventArgs e)
        {
            // A double-click is routed through the OK button, so the focused-row check in
            // OnOKClicking still runs.
            buttonExOK.PerformClick();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// This control supplies the Grid that every member of this form works on.
        /// </summary>
        public Assigner assignerAssignment;
        private LayoutControlItem layoutControlItem1;


        private void InitializeComponent()
        {
            assignerAssignment = new Assigner();
            layoutControlItem1 = new LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)layoutControlMain).BeginInit();
            layoutControlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupMain).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlButtons).BeginInit();
            layoutControlButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            SuspendLayout();
            // 
            // layoutControlMain
            // 
            layoutControlMain.Controls.Add(assignerAssignment);
            layoutControlMain.Size = new Size(684, 504);
            // 
            // layoutControlGroupMain
            // 
            layoutControlGroupMain.Items.AddRange(new BaseLayoutItem[] { layoutControlItem1 });
            layoutControlGroupMain.Size = new Size(684, 504);
            // 
            // layoutControlButtons
            // 
            layoutControlButtons.Location = new Point(200, 504);
            layoutControlButtons.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(480, 338, 250, 350);
            layoutControlButtons.Size = new Size(684, 57);
            layoutControlButtons.Controls.SetChildIndex(buttonExCancel, 0);
            layoutControlButtons.Controls.SetChildIndex(buttonExOK, 0);
            layoutControlButtons.Controls.SetChildIndex(buttonExClose, 0);
            // 
            // buttonExCancel
            // 
            buttonExCancel.Location = new Point(578, 16);
            // 
            // buttonExOK
            // 
            buttonExOK.Location = new Point(484, 16);
            // 
            // buttonExClose
            // 
            buttonExClose.Location = new Point(390, 16);
            // 
            // assignerAssignment
            // 
            assignerAssignment.Location = new Point(16, 16);
            assignerAssignment.Name = "assignerAssignment";
            assignerAssignment.Size = new Size(652, 486);
            assignerAssignment.TabIndex = 4;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = assignerAssignment;
            layoutControlItem1.Location = new Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new Size(656, 490);
            layoutControlItem1.TextSize = new Size(0, 0);
            layoutControlItem1.TextVisible = false;
            // 
            // AssignerBase
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            ClientSize = new Size(884, 561);
            Name = "AssignerBase";
            Location = new Point(0, 0);
            ((System.ComponentModel.ISupportInitialize)layoutControlMain).EndInit();
            layoutControlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupMain).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlButtons).EndInit();
            layoutControlButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ResumeLayout(false);

        }
    }
}
