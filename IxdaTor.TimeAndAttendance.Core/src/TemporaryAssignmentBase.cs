/*
 * Holds an employee and a calendar day for each assignment record, read and written through XPO's
 * named field storage. Generic assignment code queries these two members to find, check and delete
 * an employee's assignments day by day.
 */
using System;
using DevExpress.Xpo;
using IxdaTor.Util;
using System.Linq.Expressions;

namespace IxdaTor.TimeAndAttendance.Core
{
    [NonPersistent]
    public abstract class TemporaryAssignmentBase : PersistentObject
    {
        //// ============================= TEMPORARY ASSIGNMENT CONSTRUCTOR ======================
        public TemporaryAssignmentBase(Session session): base(session) { }
        //// ============================= TEMPORARY ASSIGNMENT DAY ======================
        [ValueConverter(typeof(DateTimeValueConverter))]
        public DateTime Day
        {
            get { return GetField<DateTime>("Day"); }
            set { SetField<DateTime>("Day", value); }
        }
        //// ============================= TEMPORARY ASSIGNMENT OWNER ======================
        [Persistent("IDEmployee")]
        public DbEmployee Employee
        {
            // The field keeps the name "Employee", while the Persistent attribute maps it to the
            // IDEmployee column.
            get { return GetField<DbEmployee>("Employee"); }
            set { SetField<DbEmployee>("Employee", value); }
        }
    }
}
