/*
 * Report subclass whose factory methods produce ReportDayEx days and new, empty ReportEx
 * instances.
 */
namespace IxdaTor.TimeAndAttendance.Core
{
    public class ReportEx : Report
    {
        public override ReportDay CreateReportDay()
        {
            return new ReportDayEx(this);
        }

        public Report New()
        {
            return new ReportEx();
        }
    }
}
