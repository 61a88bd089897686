/*
 * Records a temporary schedule for an employee as one persisted row per day, linked to the
 * schedule through the IDSchedule column. AssignTemporarySchedule first clears the requested range
 * through Remove. It then adds a row only for days whose regular schedule differs from the
 * temporary one, all inside one transaction that is committed at the end.
 */
namespace IxdaTor.TimeAndAttendance.Core
{
    using System;
    using System.Linq;
    using DevExpress.Xpo;

    [Persistent("TemporaryScheduleAssignment")]
    public class DbTemporaryScheduleAssignment : TemporaryAssignment<DbSchedule, DbTemporaryScheduleAssignment>
    {
        [Persistent("IDSchedule")]
        public DbSchedule Schedule
        {
            get { return GetField<DbSchedule>(nameof(Schedule)); }
            set { SetField(nameof(Schedule), value); }
        }

        public DbTemporaryScheduleAssignment(Session session) : base(session)
        {
        }

        /// <summary>
        /// Returns true only when at least one day row was created. It returns false when
        /// IsProcessingRequired reports nothing to do, or when every day's regular schedule already
        /// matches. Example: over a three-day range where only the middle day's regular schedule
        /// equals the temporary one, rows are created for days one and three and the method returns
        /// true.
        /// </summary>
        public static bool AssignTemporarySchedule(DbSchedule temporarySchedule, DbEmployee employee, DateTime start,
                                                   DateTime end)
        {
            var temporaryScheduleAssignment = default(DbTemporaryScheduleAssignment);
            var isProcessingRequired = TemporaryAssignment<DbSchedule, DbTemporaryScheduleAssignment>
                .IsProcessingRequired(
                    employee, temporarySchedule, start, end, o => o.Schedule);

            if (isProcessingRequired)
            {
                Remove(employee, start, end);

                // Name and Temporary are skipped in the comparison, so a schedule that differs
                // from the regular one only in those two values adds no row.
                var propertyNames = new[]
                {
                    "Name",
                    "Temporary"
                };

                using (var unitOfWork = new Transaction(employee.Session))
                {
                    var daysCount = TemporaryAssignment<DbSchedule, DbTemporaryScheduleAssignment>.GetDaysCount(start,
                                                                                                                 end);

                    for (int i = 0; i < daysCount; i++)
                    {
                        var day = start.Date.AddDays(i);
                        // Picks the schedule of the latest regular assignment starting on or
                        // before the day. If none has started yet, it falls back to the earliest
                        // assignment. First throws InvalidOperationException when the employee has
                        // no schedule assignments at all.
                        var schedule = employee.ScheduleAssignments.Where(o => o.Start <= day)
                                               .OrderBy(o => o.Start)
                                               .Select(o => o.Schedule)
                                               .LastOrDefault();

                        if (schedule == null)
                            schedule = employee.ScheduleAssignments.OrderBy(o => o.Start).First().Schedule;

                        if (!schedule.MemberwiseEquals(temporarySchedule, propertyNames))
                        {
                            temporaryScheduleAssignment = new DbTemporaryScheduleAssignment(employee.Session)
                            {
                                Schedule = temporarySchedule,
                                Employee = employee,
                                Day = start.Date.AddDays(i)
                            };

                            temporaryScheduleAssignment.Store();
                        }
                    }

                    unitOfWork.Commit();
                }
            }

            return temporaryScheduleAssignment != null;
        }

        /// <summary>
        /// Passes Delete the schedule ID of each assignment and a function that counts the
        /// temporary assignments still referencing a given schedule ID.
        /// </summary>
        public static void Remove(DbEmployee employee, DateTime start, DateTime end)
        {
            Delete(employee, start, end, assignment => assignment.Schedule.ID,
                   id => employee.Session.Count<DbTemporaryScheduleAssignment>(o => o.Schedule.ID == id));
        }
    }
}
