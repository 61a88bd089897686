/*
 * Stores work schedules and sorters as XPO persistent objects. A schedule is a list of ScheduleDay
 * entries, seven per week. ValidateFields runs the base checks, then ValidateDays. ValidateDays
 * checks the non-workable days, hands off to the regular/rotary or variable rules, and sorts the
 * errors it collects by day date. GetNormalized returns a copy of a schedule whose days are
 * shifted to match an assignment date, and Kill on either class throws an exception that lists the
 * employees or users still referencing the object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using DevExpress.Xpo;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core
{
	[DebuggerDisplay("Name = {Name}"), Persistent("Schedule")]
	public class DbSchedule : PersistentObject
	{
		/// <summary>
		/// Serialised as a whole list into one unlimited-size column, so WeekCount and every
		/// validator read the full list at once.
		/// </summary>
		[ValueConverter(typeof(ListValueConverter<List<ScheduleDay>>)), Size(SizeAttribute.Unlimited)]
		public IList<ScheduleDay> Days
		{
			get
			{
				return this.GetField<IList<ScheduleDay>>("Days");
			}
			set
			{
				this.SetField<IList<ScheduleDay>>("Days", value);
			}
		}

		public string Description
		{
			get
			{
				return ScheduleDescriptor.GetDescription(this);
			}
		}

		/// <summary>
		/// HasFlag is called on the constant, so this is true when every bit of ScheduleType lies
		/// inside RegularOrRotary; a zero ScheduleType counts as contained.
		/// </summary>
		public bool IsRegularOrRotary
		{
			get
			{
				return ScheduleTypes.RegularOrRotary.HasFlag(this.ScheduleType);
			}
		}

		public bool IsVariable
		{
			get
			{
				return ScheduleTypes.Variable.HasFlag(this.ScheduleType);
			}
		}

		public ScheduleMealType MealType
		{
			get
			{
				return this.GetField<ScheduleMealType>("MealType");
			}
			set
			{
				this.SetField<ScheduleMealType>("MealType", value);
			}
		}

		/// <summary>
		/// Unique index, so two schedules can never share a name in the database.
		/// </summary>
		[Indexed(Unique = true)]
		[Size(100)]
		[Required]
		public string Name
		{
			get
			{
				return this.GetField<string>("Name");
			}
			set
			{
				this.SetField("Name", value);
			}
		}

		public ScheduleTypes ScheduleType
		{
			get
			{
				return this.GetField<ScheduleTypes>("ScheduleType");
			}
			set
			{
				this.SetField<ScheduleTypes>("ScheduleType", value);
			}
		}

		public bool Temporary
		{
			get
			{
				return this.GetField<bool>("Temporary");
			}
			set
			{
				this.SetField<bool>("Temporary", value);
			}
		}

		/// <summary>
		/// Integer division drops leftover days: 14 days give 2 weeks, 10 days give 1, and a null
		/// list gives 0.
		/// </summary>
		[AllowedRange(1, 9)]
		public int WeekCount
		{
			get
			{
				if (this.Days == null)
				{
					return 0;
				}
				return this.Days.Count / 7;
			}
		}

		/// <summary>
		/// Not persisted, so it holds a value only for the lifetime of this object instance.
		/// </summary>
		[NonPersistent]
		public DateTime AssignmentDate { get; set; }

		/// <summary>
		/// Reference date that GetNormalized counts day offsets from before shifting the days of a
		/// copy.
		/// </summary>
		public static DateTime BaseDate { get; } = new DateTime(1996, 1, 1);

		public DbSchedule(DevExpress.Xpo.Session session) : base(session)
		{
		}

		/// <summary>
		/// First clears the meal type when no day has a meal, then blanks the meal and work times
		/// on every day that is not workable, or on every day when the schedule is Variable.
		/// </summary>
		public override void Fix()
		{
			if (!Days.Any(o => o.Meal))
			{
				MealType = ScheduleMealType.None;
			}

			foreach (var day in Days)
			{
				if (!(day.Workable && ScheduleType != ScheduleTypes.Variable))
				{
					day.Meal = false;
					day.MealDuration = TimeSpan.Zero;
					day.MealEnd = DateTime.MinValue;
					day.MealStart = DateTime.MinValue;
					day.WorkEnd = DateTime.MinValue;
					day.WorkStart = DateTime.MinValue;
				}
			}
		}

		/// <summary>
		/// Example with WeekCount 2 (a 14-day cycle): if the current week starts 35 days after the
		/// assignment week, _weeks is floor(2.5) = 2 and _adjust is 28. A current date one week
		/// earlier gives floor(-0.5) = -1, so _adjust is -14.
		/// </summary>
		public DbSchedule GetNormalized(DateTime assignmentDate, DateTime currentDate)
		{
			// The clone is shifted, so the persisted days of this schedule stay untouched.
			var nSchedule = (DbSchedule)Clone(false);
			nSchedule.Name = Name;
			// Both dates move back by their WeekDay() value in days, so the cycle count below
			// compares week starts.
			var _startDate = assignmentDate.AddDays((int)assignmentDate.WeekDay() * -1);
			var _currentDate = currentDate.AddDays((int)currentDate.WeekDay() * -1);
			var _days = (int)_startDate.Subtract(BaseDate).TotalDays;
			var _weeks = (int)Math.Floor((_currentDate.Subtract(_startDate).TotalDays / (WeekCount * 7)));
			var _adjust = (WeekCount * 7) * _weeks;
			nSchedule.AddDays(_days + _adjust);
			return nSchedule;
		}

		/// <summary>
		/// Loads only ID and ScheduleAssignments for every employee, filters in memory for
		/// assignments to this schedule, then fetches the matches by key, ordered by Number.
		/// </summary>
		public override void Kill()
		{
			var _allCurrentCovers = Session.GetQuery<DbEmployee>().Select(o => new { o.ID, o.ScheduleAssignments }).AsEnumerable();
			var _inUse = Session.GetItemsIn<DbEmployee, int>(DatabaseDescription.KeyPropertyName, _allCurrentCovers.Where(o => o.ScheduleAssignments.Any(s => s.IDSchedule == ID)).Select(o => o.ID)).OrderBy(o => o.Number);

			if (_inUse.Any())
			{
				throw new ObjectInUseByEmployeeException(_inUse);
			}

			base.Kill();
		}

		public override string ToString()
		{
			return Name;
		}

		/// <summary>
		/// Removes only non-standard errors first, so calling this again does not pile up day
		/// errors while base field errors stay.
		/// </summary>
		public bool ValidateDays()
		{
			foreach (var _validationError in KnownValidationErrors.Where(o => !o.IsStandardReason).ToArray())
			{
				KnownValidationErrors.Remove(_validationError);
			}

			var _workableDays = GetWorkableDays();
			var _nonWorkableDays = GetNonWorkableDays();
			// Groups non-workable days by Week; a week with all seven days non-workable yields one
			// error, recorded against its first day.
			var _badWeeks = (from days in _nonWorkableDays.GroupBy(o => o.Week).Select(@group => new { @group, week = @group.Key }).Select(a => new { a, scheduleDays = a.@group.ToArray() })
							where days.scheduleDays.Length == 7
							let week = days.a.week
							select days.scheduleDays.First()).ToArray();
			KnownValidationErrors.AddRange("Days", ScheduleValidationErrorReason.WeekDoesNotContainWorkableDays, _badWeeks);

			// A non-workable day must keep every time at its default and have no meal; for
			// Variable schedules this set is empty, so these checks add nothing.
			var _wsOOR = _nonWorkableDays.Where(o => o.WorkStart != default(DateTime));
			KnownValidationErrors.AddRange("Days", ScheduleValidationErrorReason.InvalidWorkStart, _wsOOR);
			var _weOOR = _nonWorkableDays.Where(o => o.WorkEnd != default(DateTime));
			KnownValidationErrors.AddRange("Days", ScheduleValidationErrorReason.InvalidWorkEnd, _weOOR);
			var _mOOR = _nonWorkableDays.Where(o => o.Meal);
			KnownValidationErrors.AddRange("Days", ScheduleValidationErrorReason.InvalidMeal, _mOOR);
			var _msOOR = _nonWorkableDays.Where(o => o.MealDuration != default(TimeSpan));
			KnownValidationErrors.AddRange("Days", ScheduleValidationErrorReason.InvalidMeal, _msOOR);
			var _mstOOR = _nonWorkableDays.Where(o => o.MealStart != default(DateTime));
			KnownValidationErrors.AddRange("Days", ScheduleValidationErrorReason.InvalidMealStart, _mstOOR);
			var _meOOR = _nonWorkableDays.Where(o => o.MealEnd != default(DateTime));
			KnownValidationErrors.AddRange("Days", ScheduleValidationErrorReason.InvalidMealEnd, _meOOR);

			// Anything outside RegularOrRotary gets the variable rules.
			if (ScheduleTypes.RegularOrRotary.HasFlag(ScheduleType))
			{
				ValidateDaysRegularOrRotarty();
			}
			else
			{
				ValidateDaysVariable();
			}

			// Every error added here carries its ScheduleDay in Tag, which orders the list by day
			// date.
			KnownValidationErrors.Sort(e => ((ScheduleDay)e.Tag).Date);
			return KnownValidationErrors.Count == 0;
		}

		public override bool ValidateFields()
		{
			// Short-circuits, so the day checks run only when the base field checks pass.
			return base.ValidateFields() && ValidateDays();
		}

		public string WeekDescription(int week)
		{
			return ScheduleDescriptor.GetDescription(this, week);
		}

		/// <summary>
		/// Mutates each day in place; GetNormalized calls it only on the clone.
		/// </summary>
		private void AddDays(int days)
		{
			foreach (var scheduleDay in Days)
			{
				scheduleDay.AddDaysToBaseDate(days);
			}
		}

		private IEnumerable<ScheduleDay> GetDaysWithMeal()
		{
			return Days.Where(o => o.Meal);
		}

		private IEnumerable<ScheduleDay> GetNonWorkableDays()
		{
			if (ScheduleTypes.Variable == ScheduleType)
			{
				return Enumerable.Empty<ScheduleDay>();
			}
			return Days.Where(o => !o.Workable);
		}

		private IEnumerable<ScheduleDay> GetWorkableDays()
		{
			return Days.Where(o => o.Workable);
		}

		/// <summary>
		/// DayStart must fall within its own date and equal GetRequiredStart over the whole list.
		/// DayEnd may run from the last minute of the date to the last second two days later, so a
		/// Monday day can end anywhere up to late Wednesday.
		/// </summary>
		private void ValidateDaysRegularOrRotarty()
		{
			var _daysToValidate = GetWorkableDays();
			var _daysWithMeal = GetDaysWithMeal();

			var _dsOOR = _daysToValidate.Where(o => !o.DayStart.IsBetween(o.Date, o.Date.LastMinuteOfDay()));
			KnownValidationErrors.AddRange("Days", ScheduleValidationErrorReason.DayStartOutOfRange, _dsOOR);

			var _isCoveredByPreviousDays = _daysToValidate.Where(o => o.IsCoveredByPreviousDays);
			KnownValidationErrors.AddRange("Days", ScheduleValidationErrorReason.DayStartOutOfRange, _isCoveredByPreviousDays);
            // Checked over all days, not just workable ones, so a non-workable day can also fail
            // this start check.
            var _dsOOR2 = Days.Where(o => o.DayStart != o.GetRequiredStart(Days));
			KnownValidationErrors.AddRange("Days", ScheduleValidationErrorReason.DayStartOutOfRange, _dsOOR2);
			var _deOOR = Days.Where(o => !o.DayEnd.IsBetween(o.Date.LastMinuteOfDay(), o.Date.AddDays(2).LastSecondOfDay()));
			KnownValidationErrors.AddRange("Days", ScheduleValidationErrorReason.DayEndOutOfRange, _deOOR);
			var _wsOOR = _daysToValidate.Where(o => !o.WorkStart.IsBetween(o.DayStart, o.DayEnd));
			KnownValidationErrors.AddRange("Days", ScheduleValidationErrorReason.WorkStartOffLimits, _wsOOR);
			var _weOOR = _daysToValidate.Where(o => !o.WorkEnd.IsBetween(o.DayStart, o.DayEnd));
			KnownValidationErrors.AddRange("Days", ScheduleValidationErrorReason.WorkEndOffLimits, _weOOR);
			// Strict comparison, so equal start and end times count as an error.
			var _weDNSWS = _daysToValidate.Where(o => o.WorkEnd <= o.WorkStart);
			KnownValidationErrors.AddRange("Days", ScheduleValidationErrorReason.WorkEndIsNotAfterWorkStart, _weDNSWS);

			// Fixed meals need real times inside the work span, and a duration that equals MealEnd
			// minus MealStart: for a 13:00 to 13:30 meal it must be 30 minutes.
			if (MealType == ScheduleMealType.Fixed)
			{
				var _msOOR = _daysWithMeal.Where(o => !o.MealStart.IsInside(o.WorkStart, o.WorkEnd));
				KnownValidationErrors.AddRange("Days", ScheduleValidationErrorReason.MealStartOffLimits, _msOOR);
				var _meOOR = _daysWithMeal.Where(o => !o.MealEnd.IsInside(o.WorkStart, o.WorkEnd));
				KnownValidationErrors.AddRange("Days", ScheduleValidationErrorReason.MealEndOffLimits, _meOOR);
				var _meDNSMS = _daysWithMeal.Where(o => o.MealEnd <= o.MealStart);
				KnownValidationErrors.AddRange("Days", ScheduleValidationErrorReason.MealEndIsNotAfterMealStart, _meDNSMS);
				var _mdOOR = _daysWithMeal.Where(o => o.MealDuration != o.MealEnd.Subtract(o.MealStart));
				KnownValidationErrors.AddRange("Days", ScheduleValidationErrorReason.MealDurationOffLimits, _mdOOR);
			}
			else if (MealType == ScheduleMealType.Variable)
			{
				var _mstOOR = _daysWithMeal.Where(o => o.MealStart != default(DateTime));
				KnownValidationErrors.AddRange("Days", ScheduleValidationErrorReason.InvalidMealStart, _mstOOR);
				var _meOOR = _daysWithMeal.Where(o => o.MealEnd != default(DateTime));
				KnownValidationErrors.AddRange("Days", ScheduleValidationErrorReason.InvalidMealEnd, _meOOR);
				var _mdOOR = _daysWithMeal.Where(o => o.MealDuration.TotalMinutes < 1 || o.MealDuration >= o.WorkEnd.Subtract(o.WorkStart).Add(TimeSpan.FromMinutes(-1)));
				KnownValidationErrors.AddRange("Days", ScheduleValidationErrorReason.MealDurationOffLimits, _mdOOR);
			}
			else if (MealType == ScheduleMealType.None)
			{
				var _mOOR = Days.Where(o => o.Meal);
				KnownValidationErrors.AddRange("Days", ScheduleValidationErrorReason.InvalidMeal, _mOOR);
			}
		}

		/// <summary>
		/// Variable days get only the day-boundary checks; DayEnd may reach only the last minute of
		/// the next day, a narrower limit than the regular rule.
		/// </summary>
		private void ValidateDaysVariable()
		{
			var _dsOOR = Days.Where(o => !o.DayStart.IsBetween(o.Date, o.Date.LastMinuteOfDay()));
			KnownValidationErrors.AddRange("Days", ScheduleValidationErrorReason.DayStartOutOfRange, _dsOOR);
			var _deOOR = Days.Where(o => !o.DayEnd.IsBetween(o.Date.LastMinuteOfDay(), o.Date.AddDays(1).LastMinuteOfDay()));
			KnownValidationErrors.AddRange("Days", ScheduleValidationErrorReason.DayEndOutOfRange, _deOOR);
		}
	}

    [Persistent("Sorter"), SetToNullWhereverInUseIfDeleted]
	public class DbSorter : PersistentObject
	{
		[Required]
		[Size(50)]
		public string Name
		{
			get
			{
				return this.GetField<string>("Name");
			}
			set
			{
				this.SetField("Name", value);
			}
		}

		public int SorterIndex
		{
			get
			{
				return this.GetField<int>("SorterIndex");
			}
			set
			{
				this.SetField<int>("SorterIndex", value);
			}
		}

		public DbSorter(DevExpress.Xpo.Session session)
			: base(session)
		{
		}

		/// <summary>
		/// Returns every sorter that has the given index.
		/// </summary>
		public static XPCollection<DbSorter> GetBySorterIndex(DevExpress.Xpo.Session session, int sorterIndex)
		{
			return session.GetCollection<DbSorter>(o => o.SorterIndex == sorterIndex);
		}

		/// <summary>
		/// Looks for users that reference this sorter and refuses deletion while any remain.
		/// </summary>
		public override void Kill()
		{
			var _inUse = DataConsistency.GetObjectsWhereIsUsed<DbUser>(this);

			if (_inUse.Any())
			{
				throw new ObjectInUseByUserException(_inUse);
			}

			base.Kill();
		}

		public override string ToString()
		{
			return Name;
		}

		public override bool ValidateFields()
		{
			if (!base.ValidateFields())
			{
				return false;
			}

			// Names must be unique within one SorterIndex, ignoring case and excluding this object
			// by ID; the same name is allowed under another index.
			if (Session.Any<DbSorter>(o => o.ID != ID && o.SorterIndex == SorterIndex && o.Name.ToLower() == Name.ToLower()))
			{
				KnownValidationErrors.Add("Name", StandardValidationErrorReason.CanNotRepeatValue);
			}

			return KnownValidationErrors.Count == 0;
		}
	}

	[Serializable]
	public class ObjectInUseByUserException : ObjectInUseException<DbUser>
	{
		public ObjectInUseByUserException(IEnumerable<DbUser> users)
			: base(users)
		{
		}

		/// <summary>
		/// Each blocking user is identified by Name in the exception.
		/// </summary>
		protected override string GetIdentifier(DbUser @object)
		{
			return @object.Name;
		}
	}

}
