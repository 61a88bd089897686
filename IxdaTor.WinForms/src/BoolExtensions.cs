/*
 * Converts a Boolean to the DevExpress layout visibility, DefaultBoolean and bar item visibility
 * enums, mapping true to Always or True and false to Never or False.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraLayout.Utils;
using System;

namespace IxdaTor.WinForms {
public static class BoolExtensions {
    public static LayoutVisibility ToLayoutVisibility(this Boolean me) => me ? LayoutVisibility.Always : LayoutVisibility.Never;

    public static DefaultBoolean ToDefaultBoolean(this Boolean me) => me ? DefaultBoolean.True : DefaultBoolean.False;

    public static BarItemVisibility ToBarItemVisibility(this Boolean me) => me ? BarItemVisibility.Always : BarItemVisibility.Never;
}
}
