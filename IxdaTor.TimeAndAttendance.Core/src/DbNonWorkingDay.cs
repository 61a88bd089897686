/*
 * Persists one non-working calendar day with an optional comment of up to 100 characters.
 */
using System;
using DevExpress.Xpo;

namespace IxdaTor.TimeAndAttendance.Core
{
    [Persistent("NonWorkingDay")]
    public class DbNonWorkingDay : PersistentObject
    {
        public DbNonWorkingDay(Session session)
            : base(session)
        {
        }

        [Size(100)]
        public string Comment
        {
            get { return GetField<string>(); }
            set { SetField(value); }
        }

        /// <summary>
        /// The unique index allows at most one record per date, and values are stored through
        /// DateTimeValueConverter within the allowed range.
        /// </summary>
        [Indexed(Unique=true)]
        [AllowedRange(typeof(DateTime), 19800101000000, 20991231000000)]
        [ValueConverter(typeof(DateTimeValueConverter))]
        public DateTime Date
        {
            get { return GetField<DateTime>(); }
            set { SetField(value); }
        }
    }
}
