/*
 * Persists a text message for an employee, with a show window, a WhenToShow mode, a sender label,
 * and the times it was first and last shown. Fix normalises input by trimming Text and putting the
 * window bounds in order. ValidateFields adds a rejection of empty text on top of the base checks.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;

using DevExpress.Xpo;
using DevExpress.Xpo.DB;

using IxdaTor.Util;

using StdValRsn = IxdaTor.Util.StandardValidationErrorReason;

namespace IxdaTor.TimeAndAttendance.Core
{
    [Persistent("Message")][SetToNullWhereverInUseIfDeleted]
    public class DbMessage : PersistentObject
    {
        public DbMessage(Session session) : base(session) { }

        [ValueConverter(typeof(DateTimeValueConverter))]
        public System.DateTime Created { get { return GetField<System.DateTime>(); } set { SetField(value); } }

        [Persistent("IDEmployee")]
        public DbEmployee Employee { get { return GetField<DbEmployee>(); } set { SetField(value); } }

        [ValueConverter(typeof(DateTimeValueConverter))]
        public System.DateTime FirstShown { get { return GetField<System.DateTime>(); } set { SetField(value); } }

        [Size(40)]
        public string From { get { return GetField<string>(); } set { SetField(value); } }

        [ValueConverter(typeof(DateTimeValueConverter))]
        public System.DateTime LastShown { get { return GetField<System.DateTime>(); } set { SetField(value); } }

        /// <summary>
        /// A FirstShown still at default(DateTime) means the message was never shown; any other
        /// value counts as shown.
        /// </summary>
        public bool Shown { get { return FirstShown != default(System.DateTime); } }

        [AllowedRange(typeof(System.DateTime), 20000101000000L, 20991231000000L)]
        [ValueConverter(typeof(DateTimeValueConverter))]
        public System.DateTime ShowRangeEnd { get { return GetField<System.DateTime>(); } set { SetField(value); } }

        [AllowedRange(typeof(System.DateTime), 20000101000000L, 20991231000000L)]
        [ValueConverter(typeof(DateTimeValueConverter))]
        public System.DateTime ShowRangeStart { get { return GetField<System.DateTime>(); } set { SetField(value); } }

        [Required][Size(SizeAttribute.Unlimited)]
        public string Text { get { return GetField<string>(); } set { SetField(value); } }

        public WhenToShowMessage WhenToShow { get { return GetField<WhenToShowMessage>(); } set { SetField(value); } }

        public override void Fix()
        {
            Text = Text.TrimIncludingLineBreaks();
            // A reversed window is swapped, so a start later than the end becomes an ascending
            // range. Equal bounds stay as they are.
            if (ShowRangeStart > ShowRangeEnd)
            {
                System.DateTime swapTemp = ShowRangeStart;
                ShowRangeStart = ShowRangeEnd;
                ShowRangeEnd = swapTemp;
            }
        }

        public override bool ValidateFields()
        {
            // The base return value is ignored. The verdict comes from the KnownValidationErrors
            // count, so any errors the base added there also count.
            base.ValidateFields();
            if (Text.Length == 0) { KnownValidationErrors.Add(nameof(Text), StdValRsn.RequiredValidationFailed); }
            return KnownValidationErrors.Count == 0;
        }
    }
}
