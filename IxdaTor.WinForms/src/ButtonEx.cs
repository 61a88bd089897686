using System;
using DevExpress.XtraEditors;

namespace IxdaTor.WinForms
{
    /// <summary>
    /// The button of every dialog of the program.
    /// </summary>
    public class ButtonEx : SimpleButton
    {
        /// <summary>
        /// Clicks the button when it is visible and enabled, also when it cannot take the focus
        /// (AllowFocus false), where PerformClick does nothing.
        /// </summary>
        public void PerformClickEx()
        {
            if (Visible && Enabled)
            {
                OnClick(EventArgs.Empty);
            }
        }
    }
}
