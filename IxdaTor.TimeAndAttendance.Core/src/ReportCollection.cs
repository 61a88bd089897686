/*
 * Generates one Report per employee in the criteria, in order, and adds each to the collection.
 * The data for all employees is loaded once into a shared ReportsDbRawData before the loop. While
 * each report generates, its progress events are turned into an overall percentage for an optional
 * background processor, using the current employee index held in a field. The processor's caption
 * is also updated for each employee. Generation stops after the current report if cancellation is
 * requested.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core
{
    public class ReportCollection : Collection<Report>
    {
        private IProcessor BackgroundProcessor;
        private int CurrentEmployeeIndex;

        public ReportCollection(EmployeesIntervalCriteria reportRange)
        {
            ReportRange = reportRange;
        }

        public EmployeesIntervalCriteria ReportRange { get; }

        public void Generate(IProcessor backgroundProcessor = null)
        {
            var employeequeryTemplate =
                    LocalBase.GetString("Generando reporte {0:N0} de {1:N0}\n{2}. {3}");

            BackgroundProcessor = backgroundProcessor;
            // Starts at -1 so that the increment at the top of the loop gives index 0 for the
            // first employee.
            CurrentEmployeeIndex = -1;

            if (backgroundProcessor != null)
                backgroundProcessor.Caption = LocalBase.GetString("Obteniendo datos...");

            var reportsDbRawData = new ReportsDbRawData(
                backgroundProcessor,
                ReportRange);

            foreach (var employee in ReportRange.Employees)
            {
                CurrentEmployeeIndex++;
                var report = Report.CreateReport(
                         backgroundProcessor?.SynchronizationContext,
                         reportsDbRawData,
                         employee);

                // The handler is attached only around Generate. Progress is then read against the
                // CurrentEmployeeIndex that belongs to this report.
                report.ProgressChanged += TimeAndAttendance_ProgressChanged;

                if (backgroundProcessor != null)
                    backgroundProcessor.Caption = string.Format(
                           CultureInfo.InvariantCulture,
                           employeequeryTemplate,
                           CurrentEmployeeIndex + 1,
                           ReportRange.Employees.Count(),
                           employee.Number,
                           employee.FullName);

                report.Generate(ReportRange.Interval, true);
                report.ProgressChanged -= TimeAndAttendance_ProgressChanged;

                Add(report);

                // Cancellation is checked after the report is added, so the finished report is
                // kept and the remaining employees are skipped.
                if (backgroundProcessor != null && backgroundProcessor.CancelRequested)
                    return;
            }
        }

        private void TimeAndAttendance_ProgressChanged(
                    object sender,
                    System.ComponentModel.ProgressChangedEventArgs e)
        {
            if (BackgroundProcessor == null) return;

            // The cast requires UserState to be a boxed double holding this employee's fraction
            // done, from 0 to 1.
            var employeePercentCompleted = (double)e.UserState;

            // Example: with 4 employees, index 1, and the employee half done, the result is 1/4 +
            // 0.5/4 = 0.375 of the report generation.
            var reportPercentCompleted =
                    (CurrentEmployeeIndex / (double)ReportRange.Employees.Count())
                    + (employeePercentCompleted / ReportRange.Employees.Count());

            // Maps that 0..1 fraction into the range from the load ceiling up to 1, so the bar
            // continues from where data loading stopped instead of jumping back.
            reportPercentCompleted = ReportsDbRawData.MaxProgressPercentToReachDuringLoad + ((1 - ReportsDbRawData.MaxProgressPercentToReachDuringLoad) * reportPercentCompleted);

            BackgroundProcessor.Percent = reportPercentCompleted;
        }
    }
}
