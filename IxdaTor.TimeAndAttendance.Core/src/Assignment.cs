/*
 * Base for list entries that are keyed by one [Key] property and held by position inside an
 * assignments container. ID is the entry's 1-based slot in Container, and 0 means it is not stored
 * yet, so Store either appends or overwrites that slot and Kill removes it. AssignToEmployees
 * copies this entry into the matching collection of each employee within one transaction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using DevExpress.Xpo;
using IxdaTor.Util;
using JetBrains.Annotations;
using KeyAttribute = System.ComponentModel.DataAnnotations.KeyAttribute;


namespace IxdaTor.TimeAndAttendance.Core
{
	[XmlInclude(typeof(PolicyAssignment))]
	[XmlInclude(typeof(ScheduleAssignment))]
	[XmlInclude(typeof(VacationAssignment))]
	public abstract class Assignment : IDataItem
	{
		private readonly PropertyInfo KeyMember;
		private IAssignments _Container;

		[XmlIgnore]
		[PublicAPI]
		public IAssignments Container
		{
			get { return _Container; }
			set
			{
				// Container can be set only once; setting the same container again is allowed, and
				// any other value throws.
				if (_Container == null)
				{
					_Container = value;
				}
				else if ((object)value != Container)
				{
					throw new InvalidOperationException("Can't change Container");
				}
			}
		}

		[XmlIgnore]
		public int ID { get; set; }

		public IComparable Key => (IComparable)KeyMember.GetValue(this, null);

		[XmlIgnore]
		public ValidationErrors KnownValidationErrors { get; }

		internal Assignment()
		{
			// Single throws unless the concrete type has exactly one property marked with
			// KeyAttribute.
			KeyMember = GetType().GetPropertiesWithAttribute<KeyAttribute>().Single();
			KnownValidationErrors = new ValidationErrors();
		}

		[PublicAPI]
		public IEnumerable<DbEmployee> AssignToEmployees([NotNull] IEnumerable<DbEmployee> employees)
		{
			if (employees == null)
			{
				throw new ArgumentNullException(nameof(employees));
			}
			var employeesUpdated = new List<DbEmployee>();
			// Picks the one DbEmployee property whose collection's generic argument is this
			// assignment's concrete type.
			var propertyInfoAssignments = typeof(DbEmployee).GetProperties().Single(o => o.GetReturnType().Is<IAssignmentsWithSession>() && o.GetReturnType().GetGenericArguments()[0] == GetType());
			// All employees must share one session; Distinct().Single() throws for zero sessions
			// or for several.
			using (var transaction = new Transaction(employees.Select(o => o.Session).Distinct().Single()))
			{
				foreach (var employee in employees)
				{
					var assignments = (IAssignmentsWithSession)propertyInfoAssignments.GetValue(employee, null);
					// An existing entry with an equal key is replaced, not duplicated.
					var assignment = assignments.Cast<Assignment>().SingleOrDefault(o => o.Key.Equals(Key));
					if (assignment != null)
					{
						assignments.Remove(assignment);
					}
					var clonedAssignment = (Assignment)MemberwiseClone();
					assignments.Add(clonedAssignment);
					if (employee.ValidateFields())
					{
						employee.Store();
						employeesUpdated.Add(employee);
					}
					else
					{
						// An employee that fails validation is reloaded and left out of the
						// result, and the loop moves on to the next one.
						employee.Reload();
					}
				}
				transaction.Commit();
			}
			return employeesUpdated.AsEnumerable();
		}

		public IDataItem Clone(bool includeKeyAndUnique)
		{
			return (IDataItem)MemberwiseClone();
		}

		public void Kill()
		{
			Container.RemoveAt(ID - 1);
		}

		public void Store()
		{
			if (ID == 0)
			{
				Container.Add(this);
			}
			else
			{
				((System.Collections.IList)Container)[ID - 1] = this;
			}
		}

		public bool ValidateFields()
		{
			KnownValidationErrors.Clear();
			// Another entry with a different ID but an equal key marks the key as not unique.
			if (Container.Cast<Assignment>().Any(o => o.ID != ID && o.Key.Equals(Key)))
			{
				KnownValidationErrors.Add(KeyMember.Name, StandardValidationErrorReason.NotUnique);
			}
			return KnownValidationErrors.Count == 0;
		}
	}
}
