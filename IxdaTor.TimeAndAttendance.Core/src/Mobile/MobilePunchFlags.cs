/*
 * Bit flags carried by a mobile punch; only Informative is defined.
 */
using System;

namespace IxdaTor.TimeAndAttendance.Core.Mobile {
    [Flags]
    public enum MobilePunchFlags {
        None = 0,
        Informative = 1
    }
}
