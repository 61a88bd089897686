using System;
using System.Globalization;
using System.Windows.Forms;

namespace IxdaTor.WinForms
{
    /// <summary>
    /// The program's message boxes. With arguments the text is a format; the caption is the same
    /// for all of them. PostShownAction runs after every box has closed.
    /// </summary>
    public static class MsgBox
    {
        public static string Caption { get; set; } = Application.ProductName;

        public static Action PostShownAction { get; set; }

        public static void Alert(IWin32Window owner, Exception exception)
        {
            Alert(owner, exception.Message);
        }

        public static void Alert(IWin32Window owner, string text, params object[] args)
        {
            Show(owner, text, args, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        }

        public static void Inform(IWin32Window owner, string text, params object[] args)
        {
            Show(owner, text, args, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Yes/No question whose default answer is No.
        /// </summary>
        public static bool AskNoOrYes(IWin32Window owner, string text, params object[] args)
        {
            return Show(owner, text, args, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes;
        }

        /// <summary>
        /// Yes/No question whose default answer is Yes.
        /// </summary>
        public static bool AskYesOrNo(IWin32Window owner, string text, params object[] args)
        {
            return Show(owner, text, args, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes;
        }

        public static DialogResult AskYesNoOrCancel(IWin32Window owner, string text, params object[] args)
        {
            return Show(owner, text, args, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult AskRetryCancel(IWin32Window owner, string text, params object[] args)
        {
            return Show(owner, text, args, MessageBoxButtons.RetryCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// True when the user chose Retry.
        /// </summary>
        public static bool RetryCancel(IWin32Window owner, string text, params object[] args)
        {
            return AskRetryCancel(owner, text, args) == DialogResult.Retry;
        }

        private static DialogResult Show(IWin32Window owner, string text, object[] args, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            if (args != null && args.Length > 0)
            {
                text = string.Format(CultureInfo.CurrentCulture, text, args);
            }
            DialogResult result;
            var filter = new IgnoreKeyFilter();
            Application.AddMessageFilter(filter);
            try
            {
                result = MessageBox.Show(owner, text, Caption, buttons, icon, defaultButton);
            }
            finally
            {
                Application.RemoveMessageFilter(filter);
            }
            PostShownAction?.Invoke();
            return result;
        }

        /// <summary>
        /// Drops the I key in Mono's message box, which presses a third (Ignore) button with it even
        /// when the box has fewer buttons, and throws.
        /// </summary>
        private sealed class IgnoreKeyFilter : IMessageFilter
        {
            public bool PreFilterMessage(ref Message m)
            {
                const int WM_KEYDOWN = 0x0100;
                return m.Msg == WM_KEYDOWN && (Keys)(int)m.WParam == Keys.I && Control.FromHandle(m.HWnd)?.FindForm()?.GetType().FullName == typeof(MessageBox).FullName + "+MessageBoxForm";
            }
        }
    }
}
