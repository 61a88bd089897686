/*
 * Persists a time-bounded permission granted to one employee, whose Type flags say which kinds of
 * absence it covers and whose per-kind action fields say how each kind is handled. Start and End
 * are the stored bounds; Interval only wraps them as a pair. Fix clears the action settings of
 * kinds not selected in Type. ValidateFields rejects a permission that overlaps another one for
 * the same employee. CopyToEmployees uses that same validation to decide which clones are stored.
 */
using DevExpress.Xpo;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core
{
	[Persistent("Permission")]
	public class DbPermission : PersistentObject
	{
		public DbPermission(Session session) : base(session)
		{
		}

		[DefaultValue(PermissionAbsenceActions.InformOnly)]
		public PermissionAbsenceActions AbsenceAction
		{
			get { return GetField<PermissionAbsenceActions>("AbsenceAction"); }
			set { SetField("AbsenceAction", value); }
		}

		[Size(50)]
		public string AuthorizingPerson
		{
			get { return GetField<string>("AuthorizingPerson"); }
			set { SetField("AuthorizingPerson", value); }
		}

		[Size(100)]
		public string Comments
		{
			get { return GetField<string>("Comments"); }
			set { SetField("Comments", value); }
		}

		[DefaultValue(PermissionDelayAction.InformOnly)]
		public PermissionDelayAction DelayAction
		{
			get { return GetField<PermissionDelayAction>("DelayAction"); }
			set { SetField("DelayAction", value); }
		}

		[DefaultValue(PermissionDisabilityLeaveAction.ApplyOnlyIfNotAttended)]
		public PermissionDisabilityLeaveAction DisabilityLeaveAction
		{
			get { return GetField<PermissionDisabilityLeaveAction>("DisabilityLeaveAction"); }
			set { SetField("DisabilityLeaveAction", value); }
		}

		[DefaultValue(PermissionEarlyLeaveAction.InformOnly)]
		public PermissionEarlyLeaveAction EarlyLeaveAction
		{
			get { return GetField<PermissionEarlyLeaveAction>("EarlyLeaveAction"); }
			set { SetField("EarlyLeaveAction", value); }
		}

		[Persistent("IDEmployee")]
		public DbEmployee Employee
		{
			get { return GetField<DbEmployee>("Employee"); }
			set { SetField("Employee", value); }
		}

		[ValueConverter(typeof(Core.DateTimeValueConverter))]
		public DateTime End
		{
			get { return GetField<DateTime>("End"); }
			set { SetField("End", value); }
		}

		[AllowedRange(typeof(DateTime), 19800101000000, 20991231000000)]
		[FormPersistent]
		[NonPersistent]
		public Interval Interval
		{
			// Built fresh from Start and End on every read, so changing the returned object does
			// not write back; assign a whole Interval instead.
			get { return new Interval(Start, End); }
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException("value");
				}
				// Start is assigned before End, so listeners see a moment where the new Start is
				// paired with the old End.
				Start = value.Start;
				End = value.End;
			}
		}

		/// <summary>
		/// Type is a flag set, so one permission can report true for several of these at once.
		/// </summary>
		public bool IsAbsenceType { get { return Type.HasFlag(PermissionTypes.Absence); } }

		public bool IsDelayType { get { return Type.HasFlag(PermissionTypes.Delay); } }

		public bool IsDisabilityLeaveType { get { return Type.HasFlag(PermissionTypes.DisabilityLeave); } }

		public bool IsEarlyLeaveType { get { return Type.HasFlag(PermissionTypes.EarlyLeave); } }

		public bool IsPenaltyType { get { return Type.HasFlag(PermissionTypes.Penalty); } }

		public bool IsVacationType { get { return Type.HasFlag(PermissionTypes.Vacation); } }

		[ValueConverter(typeof(Core.DateTimeValueConverter))]
		public DateTime Start
		{
			get { return GetField<DateTime>("Start"); }
			set { SetField("Start", value); }
		}

		public PermissionTypes Type
		{
			get { return GetField<PermissionTypes>("Type"); }
			set { SetField("Type", value); }
		}

		[DefaultValue(PermissionVacationAction.ApplyOnlyIfNotAttended)]
		public PermissionVacationAction VacationAction
		{
			get { return GetField<PermissionVacationAction>("VacationAction"); }
			set { SetField("VacationAction", value); }
		}

		/// <summary>
		/// Returns only the employees whose copy passed validation, so a caller can compare the
		/// result with the input to find the ones that were skipped.
		/// </summary>
		public IEnumerable<DbEmployee> CopyToEmployees(IEnumerable<DbEmployee> employees)
		{
			if (employees == null)
			{
				throw new ArgumentNullException("employees");
			}

			var clonedEmployees = new List<DbEmployee>();

			// All stored copies are committed together at the end; a copy that fails validation is
			// skipped and does not cancel the others.
			using (var transaction = new Transaction(Session))
			{
				foreach (var clonedItem in employees)
				{
					var copy = (DbPermission)Clone(false);

					copy.Employee = clonedItem;

					// Each copy is validated against permissions already in the session, so an
					// employee with an overlapping permission gets no copy.
					if (copy.ValidateFields())
					{
						copy.Store();
						clonedEmployees.Add(clonedItem);
					}
					else
					{
						// Reloading discards the invalid copy's pending changes so that Commit
						// does not save it.
						copy.Reload();
					}
				}
				transaction.Commit();
			}

			return clonedEmployees;
		}

		/// <summary>
		/// Example: with Type holding only Delay, DelayAction is kept and the other four actions
		/// are reset to the defaults declared on their properties.
		/// </summary>
		public override void Fix()
		{
			if (!IsDelayType)
			{
				DelayAction = (PermissionDelayAction)GetType().GetDefaultValueOfMember("DelayAction");
			}
			if (!IsEarlyLeaveType)
			{
				EarlyLeaveAction = (PermissionEarlyLeaveAction)GetType().GetDefaultValueOfMember("EarlyLeaveAction");
			}
			if (!IsAbsenceType)
			{
				AbsenceAction = (PermissionAbsenceActions)GetType().GetDefaultValueOfMember("AbsenceAction");
			}
			if (!IsVacationType)
			{
				VacationAction = (PermissionVacationAction)GetType().GetDefaultValueOfMember("VacationAction");
			}
			if (!IsDisabilityLeaveType)
			{
				DisabilityLeaveAction = (PermissionDisabilityLeaveAction)GetType().GetDefaultValueOfMember("DisabilityLeaveAction");
			}
		}

		public override bool ValidateFields()
		{
			if (!base.ValidateFields())
			{
				return false;
			}

			// Overlap checks use inclusive bounds. Example: an existing permission from day 1 to
			// day 5 conflicts with a new one from day 5 to day 8, because its End (5) lies within
			// 5..8. The third test catches an existing permission that fully encloses the new one.
			if (Session.Any<DbPermission>(o =>
				o.ID != ID &&
				o.Employee == Employee &&
				(
					(o.Start >= Start && o.Start <= End) ||
					(o.End >= Start && o.End <= End) ||
					(o.Start <= Start && o.End >= End)
				)))
			{
				// The error is reported on Interval rather than on Start or End, since only the
				// pair of bounds causes the conflict.
				KnownValidationErrors.Add("Interval", StandardValidationErrorReason.KeyFieldValueNotUnique);
			}

			return KnownValidationErrors.Count == 0;
		}
	}
}
