/*
 * Byte-sized flags for mobile punches; Informative is the lowest bit, and None is zero.
 */
using System;

namespace IxdaTor.TimeAndAttendance.Core.Mobile
{
    [Flags]
    public enum MobilePunchFlags : byte
    {
        None        = 0x00,
        Informative = 0x01
    }
}
