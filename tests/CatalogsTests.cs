using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Xpo;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.TimeAndAttendance.WinForms;
using IxdaTor.Util;
using Xunit;

namespace IxdaTor.Tests
{
    /// <summary>
    /// The settings catalogs: schedules, policies and users, on a new database. Ws is static, so
    /// these run one at a time.
    /// </summary>
    [Collection("Ws")]
    public class CatalogsTests : TestDatabase
    {
        public CatalogsTests()
        {
            Connect("Catalogs.ta2");
        }

        // The days that the Schedule window hands over are stored with the schedule and read
        // back from the database.
        [Fact]
        public void ScheduleKeepsItsDaysWhenStoredAndReadBack()
        {
            var schedule = NewSchedule("Rotativo", ScheduleTypes.Rotary, 2, d => d.Week == 1 ? 22 : 9);
            Assert.True(schedule.ValidateFields());
            schedule.Store();

            using (var session = new Session(Ws.Session.DataLayer))
            {
                var read = session.GetObjectByKey<DbSchedule>(schedule.ID);
                Assert.Equal(2, read.WeekCount);
                Assert.Equal(ScheduleMealType.Fixed, read.MealType);
                Assert.Equal(schedule.Days.Select(o => (o.Week, o.WeekDay, o.Workable, o.WorkStart, o.WorkEnd, o.MealStart, o.DayStart, o.DayEnd)),
                    read.Days.Select(o => (o.Week, o.WeekDay, o.Workable, o.WorkStart, o.WorkEnd, o.MealStart, o.DayStart, o.DayEnd)));
            }
        }

        // Variable schedules: the Schedule window's day control hands all seven day ends over,
        // each day starting a minute after the one before ends, and the schedule stores them.
        [Fact]
        public void VariableScheduleDaysGoThroughTheScheduleWindowControl()
        {
            var ends = Enumerable.Range(0, 7).Select(i => DbSchedule.BaseDate.AddDays(i).AddHours(30)).ToList();
            IList<ScheduleDay> days;
            using (var control = new ScheduleDays { ScheduleType = ScheduleTypes.Variable })
            {
                control.SetValue(ends.Select((end, i) => new ScheduleDay { WeekDay = (WeekDay)i, DayEnd = end }).ToList());
                days = (IList<ScheduleDay>)control.GetValue();
            }

            Assert.Equal(ends, days.Select(o => o.DayEnd));
            Assert.Equal(ends[0].AddMinutes(1), days[1].DayStart);
            Assert.Equal(ends[6].AddDays(-7).AddMinutes(1), days[0].DayStart);

            var schedule = new DbSchedule(Ws.Session) { Name = "Variable", ScheduleType = ScheduleTypes.Variable, MealType = ScheduleMealType.None, Days = days };
            Assert.True(schedule.ValidateFields());
        }

        // The messages of the Schedule window rest on these reasons.
        [Fact]
        public void ScheduleValidationRefusesAWeekWithoutWorkAndAnEndBeforeTheStart()
        {
            var idle = NewSchedule("Sin trabajo", ScheduleTypes.Regular, 1, d => 9);
            foreach (var day in idle.Days)
            {
                day.Workable = false;
                day.WorkStart = day.WorkEnd = day.MealStart = day.MealEnd = default(DateTime);
                day.Meal = false;
                day.MealDuration = TimeSpan.Zero;
            }
            Assert.False(idle.ValidateFields());
            Assert.Contains(idle.KnownValidationErrors, o => ScheduleValidationErrorReason.WeekDoesNotContainWorkableDays.Equals(o.Reason));

            var reversed = NewSchedule("Al revés", ScheduleTypes.Regular, 1, d => 9);
            var monday = reversed.Days.First(o => o.Workable);
            monday.WorkEnd = monday.WorkStart.AddHours(-1);
            Assert.False(reversed.ValidateFields());
            Assert.Contains(reversed.KnownValidationErrors, o => ScheduleValidationErrorReason.WorkEndIsNotAfterWorkStart.Equals(o.Reason) && o.Tag == monday);
        }

        // A policy set is refused without a name, with a value out of its range, or under a
        // name already taken.
        [Fact]
        public void PolicyValidationRefusesBadInput()
        {
            var policy = new DbPolicy(Ws.Session) { Name = "General" };
            Assert.True(policy.ValidateFields());
            policy.Store();

            var unnamed = new DbPolicy(Ws.Session);
            Assert.False(unnamed.ValidateFields());
            Assert.Contains(unnamed.KnownValidationErrors, o => o.FieldNames.Contains(nameof(DbPolicy.Name)));

            var outOfRange = new DbPolicy(Ws.Session) { Name = "Estricta", ConvertDelaysInAbsenceMinDelays = 1 };
            Assert.False(outOfRange.ValidateFields());
            Assert.Contains(outOfRange.KnownValidationErrors, o => o.FieldNames.Contains(nameof(DbPolicy.ConvertDelaysInAbsenceMinDelays)));

            var duplicate = new DbPolicy(Ws.Session) { Name = "General" };
            Assert.False(duplicate.ValidateFields());
            Assert.Contains(duplicate.KnownValidationErrors, o => o.FieldNames.Contains(nameof(DbPolicy.Name)));
        }

        // A user's permissions decide what the catalog windows let him do.
        [Fact]
        public void UserPermissionsGateTheCatalogWindows()
        {
            var user = new DbUser(Ws.Session) { Name = "capturista", Password = "1234", ConfirmPassword = "1234", AllowedEmployees = UserAllowedEmployee.All };
            user.SchedulePermissions = UserPermissions.View | UserPermissions.Edit;
            user.PolicyPermissions = UserPermissions.Edit;
            user.Fix();
            Assert.True(user.ValidateFields());
            user.Store();

            Assert.True(Ws.LogIn("capturista", "1234"));
            var schedules = Ws.CurrentUser.GetPermissionsByRelatedType(typeof(DbSchedule));
            Assert.True(schedules.HasFlag(UserPermissions.Modify));
            Assert.False(schedules.HasFlag(UserPermissions.Add));
            Assert.False(schedules.HasFlag(UserPermissions.Delete));
            // A right without View is dropped when the user is stored.
            Assert.Equal(UserPermissions.Null, Ws.CurrentUser.GetPermissionsByRelatedType(typeof(DbPolicy)));
        }

        // The User window's checks: at least one permission, and criteria for "some employees".
        [Fact]
        public void UserValidationRefusesNoPermissionAndSpecificEmployeesWithoutCriteria()
        {
            var none = new DbUser(Ws.Session) { Name = "nadie", Password = "1", ConfirmPassword = "1", AllowedEmployees = UserAllowedEmployee.All };
            Assert.False(none.ValidateFields());
            Assert.Contains(none.KnownValidationErrors, o => UserValidationErrorReason.NoPermissionSelected.Equals(o.Reason));

            var some = new DbUser(Ws.Session) { Name = "algunos", Password = "1", ConfirmPassword = "1", AllowedEmployees = UserAllowedEmployee.Specific, EventPermissions = UserPermissions.View };
            Assert.False(some.ValidateFields());
            Assert.Contains(some.KnownValidationErrors, o => UserValidationErrorReason.NoAllowedEmployeesSelected.Equals(o.Reason));
        }

        /// <summary>
        /// Monday to Friday of each week from startHour for eight hours with a one-hour meal, the
        /// day limits computed as the Schedule window computes them.
        /// </summary>
        private static DbSchedule NewSchedule(string name, ScheduleTypes type, int weeks, Func<ScheduleDay, int> startHour)
        {
            var days = new List<ScheduleDay>();
            for (var week = 0; week < weeks; week++)
            {
                for (var weekDay = WeekDay.Sunday; weekDay <= WeekDay.Saturday; weekDay++)
                {
                    var day = new ScheduleDay { Week = week, WeekDay = weekDay };
                    day.Workable = day.Date.DayOfWeek != DayOfWeek.Saturday && day.Date.DayOfWeek != DayOfWeek.Sunday;
                    day.DayEnd = day.Date.LastSecondOfDay();
                    if (day.Workable)
                    {
                        day.WorkStart = day.Date.AddHours(startHour(day));
                        day.WorkEnd = day.WorkStart.AddHours(8);
                        day.Meal = true;
                        day.MealStart = day.WorkStart.AddHours(4);
                        day.MealEnd = day.MealStart.AddHours(1);
                        day.MealDuration = TimeSpan.FromHours(1);
                        day.DayEnd = day.WorkEnd > day.DayEnd ? day.WorkEnd.AddHours(1).LastSecondOfMinute() : day.DayEnd;
                    }
                    days.Add(day);
                }
            }
            foreach (var day in days)
            {
                day.DayStart = day.GetRequiredStart(days);
            }
            return new DbSchedule(Ws.Session) { Name = name, ScheduleType = type, MealType = ScheduleMealType.Fixed, Days = days };
        }
    }
}
