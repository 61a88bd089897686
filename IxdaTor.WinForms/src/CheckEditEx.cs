/*
 * Wraps a DevExpress check box so its Checked state can be read and written as a bool, either
 * typed or boxed as an object. At design time (when Runtime.IsRunning() is false) a box with empty
 * text shows its Name in gray.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using IxdaTor.Util;
using System.Drawing;

namespace IxdaTor.WinForms {
    public class CheckEditEx : CheckEdit, IValuable, IValuable<bool> {
        #region IValuable Members
        public bool Value {
            get { return Checked; }
            set { Checked = value; }
        }
        #endregion

        #region IValuable Members

        public object GetValue() {
            return Value;
        }

        public void SetValue(object value) {
            // A null or non-bool value fails on this unboxing cast.
            Value = (bool)value;
        }
        #endregion

        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);
            if (e == null) throw new ArgumentNullException("e");
            if (!Runtime.IsRunning() && Text.IsEmptyOrNull()) {
                e.Graphics.DrawString(Name, Font, Brushes.DarkGray, 24, 0f);
            }
        }
    }
}
