/*
 * Server response codes where Success is -1, so default(ServerResponseCode), which is zero, reads
 * as Unknown rather than success.
 */
namespace IxdaTor.TimeAndAttendance.Core.MobileApp
{
    public enum ServerResponseCode
    {
        Unknown             = 0,
        Success             = -1,
        Error               = 1,
        InvalidRequest      = 2,
        InvalidProductKey   = 3,
        InvalidDataSize     = 4,
        DailyLimitReached   = 5
    }
}
