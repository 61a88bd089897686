/*
 * Three timeout levels whose numeric values are 20, 30 and 60.
 */
namespace IxdaTor.TimeAndAttendance.Core.Mobile
{
    public enum TimeoutTime
    {
        Short  = 20,

        Medium = 30,

        Large  = 60
    }
}
