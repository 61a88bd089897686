/*
 * Collects importer log entries and drops duplicates. Exceptions are kept once per exact runtime
 * type, and coded entries once per code, property text, row and column. Success entries always
 * accumulate, so SuccessCount counts each one.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    public class EmployeeImporterLog : Collection<EmployeeImporterLogEntry>
    {
        public Boolean HasErrors => this.Any(o => o.IsError);

        public Int32 SuccessCount => this.Count(o => !o.IsError);

        public void Add(Exception exception)
        {
            // Types are compared exactly, so a derived exception type is logged apart from its
            // base type.
            if (!this.Any(o => o.Exception != null && o.Exception.GetType().Equals(exception.GetType())))
            {
                this.Add(new EmployeeImporterLogEntry(exception));
            }
        }

        /// <summary>
        /// The shorter overloads fill in null text and row and column 0. An entry deduplicates
        /// against another only when those filled-in values also match.
        /// </summary>
        public void Add(EmployeeImporterLogEntryCode code) => this.Add(code, null, 0, 0);

        public void Add(EmployeeImporterLogEntryCode error, String? propertyText) => this.Add(error, propertyText, 0, 0);

        public void Add(EmployeeImporterLogEntryCode error, Int32 row, Int32 column) => this.Add(error, null, row, column);

        public void Add(EmployeeImporterLogEntryCode error, String? propertyText, Int32 row, Int32 column)
        {
            // Success entries are always added, so each success counts; error entries are
            // deduplicated on code, property text, row and column together.
            if (error == EmployeeImporterLogEntryCode.Success || !this.Any(o => o.Code == error && o.PropertyText == propertyText && o.Row == row && o.Column == column))
            {
                this.Add(new EmployeeImporterLogEntry(error, propertyText, row, column));
            }
        }
    }
}
