/*
 * Adds a check that a result carries a given code. A null result gives false instead of throwing.
 */
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core.SATC
{
    public static class DeviceOperationResultExtensions
    {
        public static bool Is(this DeviceOperationResult me, DeviceResult deviceResult)
        {
            return me != null && me.DeviceResult == deviceResult;
        }
    }
}
