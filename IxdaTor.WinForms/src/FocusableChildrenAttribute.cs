/*
 * Sealed attribute with no members and no usage restriction.
 */
using System;
using System.ComponentModel.Design;
using System.Windows.Forms;

namespace IxdaTor.WinForms {
    public sealed class FocusableChildrenAttribute : Attribute {}
}
