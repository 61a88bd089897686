using System;
using DevExpress.XtraEditors;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    /// <summary>
    /// Root of the program's user controls. As in FormBase, Localize and LoadImages run once on
    /// Load, before the Load handlers and never in the designer.
    /// </summary>
    public class UserControlEx : XtraUserControl
    {
        protected virtual void LoadImages()
        {
        }

        protected virtual void Localize()
        {
        }

        protected override void OnLoad(EventArgs e)
        {
            if (Runtime.IsRunning())
            {
                Localize();
                LoadImages();
            }
            base.OnLoad(e);
        }
    }
}
