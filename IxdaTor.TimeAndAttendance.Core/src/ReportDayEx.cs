/*
 * Report-day subclass that only forwards its owning report to the base constructor.
 */
namespace IxdaTor.TimeAndAttendance.Core
{
    public class ReportDayEx : ReportDay
    {
        public ReportDayEx(Report report) : base(report)
        {
        }
    }
}
