/*
 * Tells Json.NET which members of persistent objects go into the mobile-app document and how some
 * of them are written. When a type's contract is first built, CreateProperties takes the default
 * property list. For every key of NonSerializableProperties that the type can be assigned to, it
 * drops the listed names through RemoveProperties. While that list is built,
 * CreateMemberValueProvider runs for each member and swaps in an IDValueProvider for four
 * ReportDay members, so they serialize as a number rather than a nested object. The name lists are
 * fixed once at type initialization, and several of them are computed by GetProperties through
 * reflection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DevExpress.Xpo;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace IxdaTor.TimeAndAttendance.Core.Service
{
    /// <summary>
    /// Limits what goes into the mobile-app document: strips navigation and back-reference
    /// properties and writes some object references as plain IDs.
    /// </summary>
    public class MobileAppDocumentContractResolver
        : DefaultContractResolver
    {
        #region static

        /// <summary>
        /// Reads a nullable ID from the target through the supplied delegate. The target is cast to
        /// T, so an instance works only for members of T; every instance here is created for
        /// ReportDay.
        /// </summary>
        private class IDValueProvider<T>
            : IValueProvider
        {
            /// <summary>
            /// Supplied per member by CreateMemberValueProvider; when it returns null, GetValue
            /// writes 0.
            /// </summary>
            private readonly Func<T, int?> Getter;

            public IDValueProvider(Func<T, int?> getter)
            {
                Getter = getter;
            }

            /// <summary>
            /// A missing reference is written as 0, not null.
            /// </summary>
            public object GetValue(object target) => Getter((T)target) ?? 0;

            /// <summary>
            /// Read-only: the document is only ever serialized.
            /// </summary>
            public void SetValue(object target, object value) => throw new NotSupportedException();
        }

        #endregion

        /// <summary>
        /// Keys are matched with IsAssignableFrom, so each entry applies to the type and all its
        /// subclasses. XPBaseObject removes every public property it declares, and PersistentObject
        /// removes all of its own except ID, so each persistent object keeps its ID.
        /// </summary>
        private static readonly IDictionary<Type, IEnumerable<string>>
            NonSerializableProperties =
                new Dictionary<Type, IEnumerable<string>>
                {
                    {
                        typeof(DbCompany),
                        GetProperties(typeof(DbCompany), o => o.Name != nameof(DbCompany.ShortName))
                    },
                    {
                        typeof(DbBranch),
                        GetProperties(typeof(DbBranch), o => o.Name != nameof(DbBranch.Name))
                    },
                    {
                        typeof(DbPermission), new[]
                        {
                            nameof(DbPermission.Employee),
                            nameof(DbPermission.Interval)
                        }
                    },
                    {
                        typeof(DbSorter),
                        GetProperties(typeof(DbSorter), o => o.Name != nameof(DbSorter.Name))
                    },
                    {
                        typeof(DbEmployee),
                        GetProperties(
                            typeof(DbEmployee),
                            o => !(new[]
                            {
                                nameof(DbEmployee.Branch),
                                nameof(DbEmployee.Company),
                                nameof(DbEmployee.LastName),
                                nameof(DbEmployee.Name),
                                nameof(DbEmployee.Number),
                                nameof(DbEmployee.Sorter1),
                                nameof(DbEmployee.Sorter2),
                                nameof(DbEmployee.Sorter3),
                                nameof(DbEmployee.Sorter4),
                                nameof(DbEmployee.Sorter5)
                            }.Contains(o.Name)))
                    },
                    {
                        typeof(DbGeoEvent), new[]
                        {
                            nameof(DbGeoEvent.Event)
                        }
                    },
                    {
                        typeof(PolicyAssignment), new[]
                        {
                            nameof(PolicyAssignment.Container),
                        }
                    },
                    {
                        typeof(Report), new string[]
                        {
                            nameof(Report.RawData)
                        }
                    },
                    {
                        typeof(ReportDay), new[]
                        {
                            nameof(ReportDay.Report),
                            nameof(ReportDay.AssignedPermission),
                            nameof(ReportDay.RawEvents),
                            nameof(ReportDay.RelevantOutsideEventsPairs)
                        }
                    },
                    {
                        typeof(ReportEvent), new[]
                        {
                            nameof(ReportEvent.Day),
                            nameof(ReportEvent.CorrespondingEventInDatabase)
                        }
                    },
                    {
                        typeof(ScheduleAssignment), new[]
                        {
                            nameof(ScheduleAssignment.Container)
                        }
                    },
                    {
                        typeof(VacationAssignment), new[]
                        {
                            nameof(VacationAssignment.Container)
                        }
                    },
                    {
                        typeof(XPBaseObject),
                        GetProperties(typeof(XPBaseObject), o => true)
                    },
                    {
                        typeof(PersistentObject),
                        GetProperties(typeof(PersistentObject), o => o.Name != nameof(PersistentObject.ID))
                    }
                };


        /// <summary>
        /// Each check compares both the declaring type and the member name. A property of the same
        /// name on another type, or one declared on a base class of ReportDay, keeps the default
        /// provider. Through these properties the serializer receives an int rather than the Policy
        /// or Schedule object, so their nested contents never reach the document.
        /// </summary>
        protected override IValueProvider CreateMemberValueProvider(MemberInfo member)
        {
            // Policy and Schedule are written as their own IDs,
            // in the same way as the Assigned properties.
            if (member?.DeclaringType == typeof(ReportDay) && member?.Name == nameof(ReportDay.AssignedPolicy))
                return new IDValueProvider<ReportDay>(o => o.AssignedPolicy?.ID);

            if (member?.DeclaringType == typeof(ReportDay) && member?.Name == nameof(ReportDay.AssignedSchedule))
                return new IDValueProvider<ReportDay>(o => o.AssignedSchedule?.ID);

            if (member?.DeclaringType == typeof(ReportDay) && member?.Name == nameof(ReportDay.Policy))
                return new IDValueProvider<ReportDay>(o => o.Policy?.ID);

            if (member?.DeclaringType == typeof(ReportDay) && member?.Name == nameof(ReportDay.Schedule))
                return new IDValueProvider<ReportDay>(o => o.Schedule?.ID);

            // Every other member, including ReportDay members not listed above, is read by
            // reflection as usual.
            return base.CreateMemberValueProvider(member);
        }

        /// <summary>
        /// Runs once per type, since DefaultContractResolver caches the contracts it builds.
        /// </summary>
        protected override IList<JsonProperty> CreateProperties(Type type, MemberSerialization memberSerialization)
        {
            // Removing entries from this list changes only the contract being built for this type.
            var result = base.CreateProperties(type, memberSerialization);

            // A type can match several keys, for example a listed type and also a listed base
            // class of it. Each matching list is applied in turn, and a name that an earlier list
            // already removed is simply not found again.
            foreach (var typePropertiesToRemove in NonSerializableProperties.Keys)
            {
                // True for the key type itself and for any type derived from it.
                if (typePropertiesToRemove.IsAssignableFrom(type))
                {
                    var propertiesToRemove = NonSerializableProperties[typePropertiesToRemove];
                    RemoveProperties(result, propertiesToRemove);
                }
            }

            return result;
        }

        /// <summary>
        /// Matches on JsonProperty.PropertyName, the name written to JSON. A list entry takes
        /// effect only if it equals that name, which need not be the C# member name.
        /// </summary>
        private static void RemoveProperties(IList<JsonProperty> subject, IEnumerable<string> propertiesToRemove)
        {
            foreach (var propertyToRemove in propertiesToRemove)
            {
                // SingleOrDefault throws if two JSON properties share a name; a name that is not
                // present is skipped.
                var prop = subject.SingleOrDefault(o => o.PropertyName == propertyToRemove);

                if (prop != null)
                    subject.Remove(prop);
            }
        }

        /// <summary>
        /// Entries in other are appended after the names that match the predicate; a null other
        /// adds nothing.
        /// </summary>
        internal static string[] GetProperties(Type type, Func<PropertyInfo, bool> predicate, params string[] other)
        {
            // Inherited public instance properties are included. For example, for DbBranch the
            // predicate keeps every name except Name, so that entry removes all of them and leaves
            // Name; the entries from other follow after them.
            return
                type.GetProperties(BindingFlags.Instance | BindingFlags.Public)
                    .Where(predicate)
                    .Select(o => o.Name)
                    .Concat(other ?? new string[] { })
                    .ToArray();
        }
    }
}
