namespace IxdaTor.TimeAndAttendance.Core
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using DevExpress.Xpo;
    using DevExpress.Xpo.Metadata;
    using IxdaTor.Util;

    /// <summary>
    /// Not mapped itself; the concrete assignment subclass supplies the table and the TObject
    /// reference.
    /// </summary>
    [NonPersistent]
    public abstract class TemporaryAssignment<TObject, TAssignment> : TemporaryAssignmentBase
        where TObject : PersistentObject //////////////// THE TObject should be a PersistentObject /////////////
        where TAssignment : TemporaryAssignmentBase
    {
        //// ============================= TEMPORARY ASSIGNMENT CONSTRUCTOR ======================
        public TemporaryAssignment(Session session)
            : base(session)
        { }
        //// * *********************************************************************************
        ////            D E L E T E   ASSIGNMENTS   M E T H O D S
        //// * *********************************************************************************
        //// ============================= DELETE EMPLOYEE'S TEMPORARY ASSIGNMENTS ============================
        public static void Delete(DbEmployee employee)
        {
            var assignments = employee.Session.Where<TAssignment>(o => o.Employee == employee).ToArray(); //////// Get all assignments for this employee. ////////
            // Single throws unless the assignment type has exactly one persistent member of type
            // TObject.
            XPMemberInfo objectMember = DatabaseDescription.GetPersistentProperties<TAssignment>(employee.Session).Single(o => o.MemberType.Is<TObject>());
            // Distinct keeps the same subject from being deleted twice when several days share it.
            var subjects = assignments.Select(o => (TObject)objectMember.GetValue(o)).Distinct().ToArray(); //////////****** Get the object related to all all those assignments (e.g. the BreakType, if Assignment is BreakAssignment). ******////////
            // Subjects are deleted before the assignments, for all dates, regardless of other
            // employees' use.
            employee.Session.Delete(subjects); //////// Delete all those objects. ////////
            employee.Session.Delete(assignments); //////// Delete all assignments. ////////
        }
        //// ============================= DELETE EMPLOYEE'S TEMPORARY ASSIGNMENTS IN SPECIFIC DATE RANGE ============================
        protected static void Delete(
            DbEmployee employee,
            DateTime startDate,
            DateTime endDate,
            Func<TAssignment, int> idSelector,
            Func<int, int> idCounter)
        {
            if (employee == null) throw new ArgumentNullException(nameof(employee)); //// employee mustn't really be NULL.
            var employeeRelatedObjectIDs = new Dictionary<int, int>(); //// List of IDs of objects related to employee. Used to delete.
            var deletedAssignments = new List<TAssignment>(); //// Will hold assignments that were deleted, so that related objects can be deleted later. (e.g. delete BreakAssignments, and then BreakType objects related to those assignments)
            using (var transaction = new Transaction(employee.Session))
            {
                // Inclusive of both dates; times of day are ignored. If end precedes start, no day
                // is visited and nothing but the commit runs.
                for (int dayCounter = 0; dayCounter <= Math.Floor(endDate.Date.Subtract(startDate.Date).TotalDays); dayCounter += 1)
                {
                    DateTime day = startDate.Date.AddDays(dayCounter);
                    foreach (TAssignment deletedAssignment in employee.Session.Where<TAssignment>(o => o.Employee == employee && o.Day == day))
                    {
                        // Counts assignments per related object id within the range, to compare
                        // with its overall usage later.
                        if (!employeeRelatedObjectIDs.ContainsKey(idSelector(deletedAssignment)))
                            employeeRelatedObjectIDs.Add(idSelector(deletedAssignment), 1);
                        else employeeRelatedObjectIDs[idSelector(deletedAssignment)] += 1;
                    }
                    // The same per-day query runs again here, so the collected list matches what
                    // was counted above.
                    deletedAssignments.AddRange(employee.Session.Where<TAssignment>(o => o.Employee == employee && o.Day == day));
                }
                //// * * ***********************************************************
                foreach (var (key, value) in employeeRelatedObjectIDs.Select(o => (o.Key, o.Value)).ToArray())
                    if (value != idCounter.Invoke(key))
                        employeeRelatedObjectIDs.Remove(key);//////// still used by other assignments, keep the object.
                //// delete deleted the objects
                employee.Session.Delete(deletedAssignments.ToArray());
                // Objects are fetched by id after their assignments are gone, inside the same
                // transaction.
                foreach (int id in employeeRelatedObjectIDs.Keys)
                {
                    employee.Session.GetObjectByKey<TObject>(id).Delete();
                }
                // Without the commit every deletion above is discarded when the transaction is
                // disposed.
                transaction.Commit();
            } //// transaction works to prevent deletion of assignments if this method fails for some reason (e.g. error in deleting object)
        }
        //// * *********************************************************************************
        ////               ASSIGNMENT   H E L P E R   M E T H O D S
        //// * *********************************************************************************

        //// ============================= GET DAY-COUNT FROM DATE-RANGE ============================
        protected static int GetDaysCount(DateTime start, DateTime end)
        {
            // Inclusive count on dates only: 1 Jan to 3 Jan gives 2 days difference plus 1, so 3.
            return (int) Math.Floor(end.Date.Subtract(start.Date).TotalDays) + 1;
        }

        //// * *********************************************************************************
        ////               ASSIGNMENT   C H E C K   M E T H O D S
        //// * *********************************************************************************

        //// ============================= SHOULD THE ASSIGNMENT PROCESS BE INITIATED? (should it run?) ============================
        protected static bool IsProcessingRequired(DbEmployee employee,
            TObject subject,
            DateTime start,
            DateTime end,
            System.Linq.Expressions.Expression<Func<TAssignment, TObject>> selector)
        {
            TObject[] assignments = employee.Session
                .Where<TAssignment>(o => o.Employee == employee && o.Day >= start.Date && o.Day <= end.Date)
                .Select(selector).Distinct().ToArray();
            // Distinct collapses equal subjects, so a range fully assigned to one object gives one
            // element; a count differing from the day count means a gap or mixed objects. Example:
            // 3 days all assigned one object gives 1 element, not 3, so the rerun still happens.
            return assignments.Length != GetDaysCount(start, end) || assignments.Any(o => !o.MemberwiseEquals(subject));
        }
    }
}
