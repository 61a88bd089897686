/*
 * A modal form with a 624 by 441 client area, no form buttons and the help viewer hidden. The
 * constructor applies these settings through InitializeComponent, and disposal releases the
 * component container before the base form.
 */
using System.ComponentModel;
using System.Drawing;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    public class InvoiceViewer : ModalForm
    {
        #region Fields
        private System.ComponentModel.IContainer components;
        #endregion

        #region Constructors
        public InvoiceViewer()
        {
            this.InitializeComponent();
        }
        #endregion

        #region Protected Methods
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Private Methods
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.Buttons = FormButtons.None;
            this.ClientSize = new Size(624, 441);
            this.HelpViewerVisible = false;
            this.Location = new Point(0, 0);
            this.Name = "InvoiceViewer";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
