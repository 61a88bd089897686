/*
 * Three delay levels for the mobile synchronizer; None is zero and the default.
 */
namespace IxdaTor.TimeAndAttendance.Core.Mobile
{
    public enum MobileClientServerSynchronizerDelay
    {
        None = 0x0000,
        ShortDelay = 0x0001,
        LongDelay = 0x0002
    }
}
