/*
 * Text box with a soft disabled state. When EnabledEx is false, the control stays Enabled,
 * switches to the skin's disabled colours and drops left-click and keyboard messages in WndProc.
 */
using ManagedWin32.Api;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IxdaTor.Util;

namespace IxdaTor.WinForms {
public class TextBoxEx: TextBox, IEnabledEx {
    public TextBoxEx() {
        this.SetDefaultValueToProperties(MethodInfo.GetCurrentMethod());
    }


    #region Serialized

    private Boolean _EnabledEx;
    [DefaultValue(true)]
    public Boolean EnabledEx {
        get => _EnabledEx;
        set {
            ForeColor = value ? SkinHelper.ControlTextColor : SkinHelper.DisabledTextColor;
            BackColor = value ? SkinHelper.WindowColor : SkinHelper.DisabledControlColor;
            _EnabledEx = value;
        }
    }

    #endregion

    #region Streamline

    /// <summary>
    /// The Select runs again each time this sequence is enumerated, so every call to Contains casts
    /// the six messages afresh.
    /// </summary>
    private static IEnumerable<Int32> MessagesToDiscardWhenNotEnabledEx { get; } = new[] {
        WindowsMessage.WM_LBUTTONDBLCLK, WindowsMessage.WM_LBUTTONUP, WindowsMessage.WM_LBUTTONDOWN,
        WindowsMessage.WM_KEYDOWN, WindowsMessage.WM_CHAR, WindowsMessage.WM_KEYUP
    }.Select(m => (Int32)m);

    protected override void WndProc(ref Message m) {
        // Only the six listed messages are dropped; others, such as right clicks, the mouse wheel
        // and focus messages, still reach the base handler.
        if (EnabledEx ||
            !MessagesToDiscardWhenNotEnabledEx.Contains((Int32)m.Msg))
            base.WndProc(ref m);
    }

    #endregion
}
}
