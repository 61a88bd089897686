using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using IxdaTor.Util;

namespace IxdaTor.WinForms
{
    /// <summary>
    /// Root of every form of the program. Localize, LoadImages and, on a form that is
    /// IDigitalRightsAware, EnforceDigitalRights run once on Load (outside the designer), the
    /// first focusable control gets the focus when the form is shown, and a modal
    /// form closes on Escape unless CloseModalOnEscapeKeyDown is false.
    /// </summary>
    public class FormBase : XtraForm
    {
        private Control LastActiveControl;

        public FormBase()
        {
            // Lets the form see the keys of its children first (Escape here, Enter/Escape in ModalForm).
            KeyPreview = true;
        }

        public event EventHandler ActiveControlChanged;

        [DefaultValue(true)]
        public bool CloseModalOnEscapeKeyDown { get; set; } = true;

        /// <summary>
        /// Size of the form as a fraction of the working area of its screen, applied on Load; empty
        /// keeps the designed size.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public SizeF ScaleRelativeToScreen { get; set; }

        [Browsable(false)]
        public Screen Screen => System.Windows.Forms.Screen.FromControl(this);

        /// <summary>
        /// Height of the title bar: what the non-client area adds to the height beyond the side borders.
        /// </summary>
        [Browsable(false)]
        public int TitleHeight => Height - ClientSize.Height - (Width - ClientSize.Width);

        [Browsable(false)]
        public bool WasShown { get; private set; }

        protected virtual Control FirstFocusableControl => null;

        public void FocusFirstFocusableControl()
        {
            FirstFocusableControl?.FocusEx();
        }

        public void SetIcon(Bitmap bitmap)
        {
            Icon = bitmap == null ? null : bitmap.GetIcon();
        }

        /// <summary>
        /// Trims the text of every editable text editor of the form.
        /// </summary>
        public void TrimTextEdits()
        {
            foreach (var textEdit in this.GetAllControls<TextEdit>().Where(o => !o.Properties.ReadOnly && o.EditValue is string))
            {
                textEdit.EditValue = ((string)textEdit.EditValue).Trim();
            }
        }

        protected virtual void LoadImages()
        {
        }

        protected virtual void Localize()
        {
        }

        protected virtual void OnActiveControlChanged(EventArgs e)
        {
            ActiveControlChanged?.Invoke(this, e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (!e.Handled && e.KeyCode == Keys.Escape && Modal && CloseModalOnEscapeKeyDown)
            {
                Close();
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            if (Runtime.IsRunning())
            {
                Localize();
                LoadImages();
                (this as IDigitalRightsAware)?.EnforceDigitalRights();
                if (!ScaleRelativeToScreen.IsEmpty)
                {
                    var area = Screen.WorkingArea;
                    var size = new Size((int)(area.Width * ScaleRelativeToScreen.Width), (int)(area.Height * ScaleRelativeToScreen.Height));
                    Bounds = new Rectangle(area.Left + (area.Width - size.Width) / 2, area.Top + (area.Height - size.Height) / 2, size.Width, size.Height);
                }
            }
            base.OnLoad(e);
        }

        protected override void OnShown(EventArgs e)
        {
            WasShown = true;
            FocusFirstFocusableControl();
            base.OnShown(e);
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            WatchEnter(e.Control);
        }

        /// <summary>
        /// Focus entering any control of the form, however deep, may change ActiveControl.
        /// </summary>
        private void WatchEnter(Control control)
        {
            control.Enter += Control_Enter;
            control.ControlAdded += (sender, e) => WatchEnter(e.Control);
            foreach (Control child in control.Controls)
            {
                WatchEnter(child);
            }
        }

        private void Control_Enter(object sender, EventArgs e)
        {
            if (ActiveControl != null && ActiveControl != LastActiveControl)
            {
                LastActiveControl = ActiveControl;
                OnActiveControlChanged(EventArgs.Empty);
            }
        }
    }
}
