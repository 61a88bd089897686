/*
 * Sealed marker attribute with no members, allowed only on classes.
 */
using System;

namespace IxdaTor.WinForms {

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AtomControlAttribute : Attribute {}

}
