/*
 * Defines the concrete assignment kinds and a list of vacation entitlements. Policy and schedule
 * assignments are keyed by a UTC start date and store only a database ID. They load the referenced
 * record lazily through their container's session. VacationAssignments.Init fills 36 entries,
 * indexed 0 to 35, with entitlement days that depend on the employment begin year.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Linq;
using System.Xml.Serialization;
using DevExpress.Xpo;
using IxdaTor.Util;
using JetBrains.Annotations;
using KeyAttribute = System.ComponentModel.DataAnnotations.KeyAttribute;


namespace IxdaTor.TimeAndAttendance.Core
{
	public class VacationAssignments : Assignments<VacationAssignment>
	{
		public VacationAssignments()
		{
		}

		public VacationAssignments(bool initialize)
		{
			if (initialize)
			{
				Init();
			}
		}

		public void Init()
		{
			// With a begin year of 2023, every entry falls into the second table below.
			Init(new DateTime(2023, 1, 1));
		}

		public void Init(DateTime employmentBeginDate)
		{
			Clear();
			int entitlement;
			for (int i = 0; i < 36; i++)
			{
				// For a begin year of 2020, index 1 gives 2021, which is before 2023, so 6 days;
				// index 3 gives 2023, so 12 + 2 * 2 = 16 days.
				if (employmentBeginDate.Year + i < 2023)
				{
					if (i == 0)
					{
						entitlement = 0;
					}
					else if (i < 6)
					{
						entitlement = 6 + (i - 1) * 2;
					}
					else
					{
						// Integer division raises the value by 2 every five entries: index 9 gives
						// 14, index 10 gives 16.
						entitlement = 14 + (i - 5) / 5 * 2;
					}
				}
				else
				{
					if (i == 0)
					{
						entitlement = 0;
					}
					else if (i < 6)
					{
						entitlement = 12 + (i - 1) * 2;
					}
					else
					{
						// Indexes 6 to 10 give 22, and index 11 gives 24.
						entitlement = 22 + (i - 6) / 5 * 2;
					}
				}
				var assignment = new VacationAssignment(i, entitlement);
				Add(assignment);
			}
		}

		public void Set(VacationAssignments original)
		{
			Clear();
			// Copies year and days into new entries, so no entry object is shared with the
			// original list.
			foreach (var e in original.Select(o => new VacationAssignment(o.Year, o.Days)))
			{
				Add(e);
			}
		}
	}

	[DebuggerDisplay("Start = {Start}, IDPolicy = {IDPolicy}")]
	[XmlType]
	public class PolicyAssignment : Assignment
	{
		private DbPolicy? _Policy;
		private DateTime _Start;

		[XmlAttribute]
		[PublicAPI]
		public int IDPolicy { get; set; }

		[XmlIgnore]
		public DbPolicy Policy
		{
			// Throws if Container is not an AssignmentsWithSession<PolicyAssignment>. The loaded
			// policy is cached until the setter clears it.
			[DebuggerStepThrough] get => _Policy ?? (_Policy = ((AssignmentsWithSession<PolicyAssignment>)Container).Session.GetByKey<DbPolicy>(IDPolicy));
			[DebuggerStepThrough] set
			{
				IDPolicy = (value ?? throw new ArgumentNullException(nameof(value))).ID;
				_Policy = null;
			}
		}

		[Key]
		[XmlAttribute]
		public DateTime Start { [DebuggerStepThrough] get => _Start; [DebuggerStepThrough] set => _Start = DateTime.SpecifyKind(value, DateTimeKind.Utc); }
	}

	[DebuggerDisplay("Start = {Start}, IDSchedule = {IDSchedule}")]
	[XmlType]
	public class ScheduleAssignment : Assignment
	{
		private DbSchedule? _Schedule;
		private DateTime _Start;

		[XmlAttribute]
		[PublicAPI]
		public int IDSchedule { get; set; }

		[XmlIgnore]
		public DbSchedule Schedule
		{
			// Loads the schedule the same way as Policy, through the container's session, and
			// caches it until the setter clears it.
			[DebuggerStepThrough] get => _Schedule ?? (_Schedule = ((AssignmentsWithSession<ScheduleAssignment>)Container).Session.GetByKey<DbSchedule>(IDSchedule));
			[DebuggerStepThrough] set
			{
				IDSchedule = (value ?? throw new ArgumentNullException(nameof(value))).ID;
				_Schedule = null;
			}
		}

		[Key]
		[XmlAttribute]
		public DateTime Start { [DebuggerStepThrough] get => _Start; [DebuggerStepThrough] set => _Start = DateTime.SpecifyKind(value, DateTimeKind.Utc);
		}
	}

	[DebuggerDisplay("Year = {Year}, Days = {Days}")]
	[XmlType]
	public class VacationAssignment : Assignment
	{
		[XmlAttribute]
		[AllowedRange(0, 99)]
		[PublicAPI]
		public int Days { get; set; }

		[Key]
		[XmlAttribute]
		[AllowedRange(0, 99)]
		public int Year { get; set; }

		public VacationAssignment()
		{
		}

		public VacationAssignment(int year, int days)
		{
			Year = year;
			Days = days;
		}
	}
}
