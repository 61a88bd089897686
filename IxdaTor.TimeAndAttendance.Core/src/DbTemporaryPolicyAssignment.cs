/*
 * Records per-day temporary policy overrides for an employee. AssignTemporaryPolicy clears the
 * existing assignments in the range, then walks each day, compares the temporary policy with the
 * policy in effect that day, and stores an assignment only where they differ. Remove delegates
 * range deletion to the inherited Delete helper.
 */
using System;
using System.Linq;
using DevExpress.Xpo;

namespace IxdaTor.TimeAndAttendance.Core
{
    [Persistent("TemporaryPolicyAssignment")]
    public class DbTemporaryPolicyAssignment : TemporaryAssignment<DbPolicy, DbTemporaryPolicyAssignment>
    {
        [Persistent("IDPolicy")]
        public DbPolicy Policy
        {
            get { return GetField<DbPolicy>(); }
            set { SetField(value); }
        }

        public DbTemporaryPolicyAssignment(Session session) : base(session)
        {
        }

        /// <summary>
        /// Returns true only when at least one day received a new assignment; false when no
        /// processing is needed or every day matched.
        /// </summary>
        public static bool AssignTemporaryPolicy(DbPolicy temporaryPolicy, DbEmployee employee, DateTime start, DateTime end)
        {
            if (employee == null) throw new ArgumentNullException(nameof(employee));
            DbTemporaryPolicyAssignment assignment = null;
            // Nothing, including removal, happens unless IsProcessingRequired, given Policy as the
            // value to compare, says so.
            if (IsProcessingRequired(employee, temporaryPolicy, start, end, o => o.Policy))
            {
                // Clearing happens before the transaction opens, so existing overrides in the
                // range are removed before new ones are created.
                Remove(employee, start, end);
                using (var transaction = new Transaction(employee.Session))
                {
                    // Day i is start.Date plus i days, so a start of 10:00 on the first day still
                    // counts from midnight.
                    for (var i = 0; i < GetDaysCount(start, end); i++)
                    {
                        var day = start.Date.AddDays(i);
                        // The policy in effect is the assignment with the latest Start on or
                        // before that midnight; none means no policy yet.
                        var policy = employee.PolicyAssignments
                            .Where(o => o.Start <= day)
                            .OrderBy(o => o.Start)
                            .Select(o => o.Policy)
                            .LastOrDefault();
                        bool ignore;
                        var fieldNames = new[]
                        {
                            nameof(DbPolicy.Name),
                            "Temporary",
                        };
                        // Both comparisons receive Name and "Temporary" as the member names to
                        // consider alongside the policies.
                        if (policy == null)
                        {
                            // probably new employee or not yet configured
                            ignore = temporaryPolicy.HasDefaultValues(fieldNames);
                        }
                        else
                        {
                            // already configured, ignore if same policy assigned
                            ignore = policy.MemberwiseEquals(temporaryPolicy, fieldNames);
                        }
                        // Each stored assignment overwrites the variable, which therefore only
                        // signals that at least one was created.
                        if (!ignore)
                        {
                            assignment = new DbTemporaryPolicyAssignment(employee.Session)
                            {
                                Policy = temporaryPolicy,
                                Employee = employee,
                                Day = start.Date.AddDays(i),
                            };
                            assignment.Store();
                        }
                    }
                    // All per-day assignments are committed together after the loop.
                    transaction.Commit();
                }
            }
            return assignment != null;
        }

        /// <summary>
        /// Hides the base Remove and hands Delete two callbacks: one reading each assignment's
        /// policy ID, the other counting the stored temporary assignments that still reference a
        /// given ID.
        /// </summary>
        public static new void Remove(DbEmployee employee, DateTime start, DateTime end)
        {
            Delete(employee, start, end, assignment => assignment.Policy.ID, id => employee.Session.Count<DbTemporaryPolicyAssignment>(o => o.Policy.ID == id));
        }
    }
}
