/*
 * Checks persisted object graphs against the database, and finds or clears references to a given
 * object. ContainsMissingObjects walks an object's public properties and calls Exists for each
 * object it references; Exists asks the object's Session whether a row with that ID is there. The
 * property summaries are built once per type by GetProperties and kept in a shared cache guarded
 * by a lock. GetObjectsWhereIsUsed and SetToNullWhereverInUse both use GetPropertiesOfType to find
 * persistent members whose type equals the object's runtime class. The first returns a query over
 * one class; the second clears those references across every table type inside one Transaction.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Text;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.Xpo.Metadata;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core
{
    public static class DataConsistency
    {
        /// <summary>
        /// Reflection facts about one public property, worked out once in GetProperties so that
        /// ContainsMissingObjects does not reflect again on each call.
        /// </summary>
        [DebuggerDisplay("{PropertyInfo.Name}")]
        private class Property
        {
            public bool CanWrite { get; set; }

            public Type[] GenericArguments { get; set; }

            public ParameterInfo[] IndexParameters { get; set; }

            public bool IsAssignmentsWithSession { get; set; }

            public bool IsGenericCollection { get; set; }

            public bool IsGenericType { get; set; }

            public bool IsPersistentObject { get; set; }

            public string Name => PropertyInfo.Name;

            public PropertyInfo PropertyInfo { get; set; }

            public Type PropertyType { get; set; }

            /// <summary>
            /// True only when the property type has exactly one generic argument and that argument
            /// derives from PersistentObject, as in a collection of such objects.
            /// </summary>
            public bool SingleGenericArgumentsIsPersistentObject { get; set; }
        }

        /// <summary>
        /// A plain Dictionary, so every access is made under a lock on it.
        /// </summary>
        private static readonly IDictionary<Type, IEnumerable<Property>> PropertiesCache
        = new Dictionary<Type, IEnumerable<Property>>();

        /// <summary>
        /// Returns true at the first referenced object that is not found in the database, and false
        /// when none is found. Indexed properties are skipped. References are checked only when
        /// their runtime class carries PersistentAttribute. Writable generic collections are
        /// searched either through their assignment records or, for collections of persistent
        /// objects, through each element's own ContainsMissingObjects.
        /// </summary>
        public static bool ContainsMissingObjects(PersistentObject persistentObject)
        {
            if (persistentObject == null)
            {
                throw new ArgumentNullException(nameof(persistentObject));
            }
            foreach (Property property in GetProperties(persistentObject.GetType()))
            {
                if (property.IndexParameters.Length == 0)
                {
                    if (property.IsPersistentObject)
                    {
                        PersistentObject value = (PersistentObject)property.PropertyInfo.GetValue(persistentObject, null);
                        // A null reference counts as present; only a set reference whose class is
                        // persistent is looked up.
                        if ((value != null)
                            && value.GetType().IsAttributeDefined<PersistentAttribute>()
                            && !Exists(value))
                        {
                            return true;
                        }
                    }
                    else if (property.IsGenericCollection && property.CanWrite && property.IsGenericType)
                    {
                        if (property.IsAssignmentsWithSession)
                        {
                            // The collection's runtime type must have exactly one generic
                            // argument, and that type must declare exactly one public instance
                            // property of a PersistentObject type; Single throws otherwise.
                            Type type = property.PropertyInfo.GetValue(persistentObject, null).GetType()
                                .GetGenericArguments()
                                .Single();
                            BindingFlags bindingFlags = BindingFlags.DeclaredOnly
                                | BindingFlags.Instance
                                | BindingFlags.Public;
                            PropertyInfo persistentObjectProperty = type.GetProperties(bindingFlags)
                                .Single(o => typeof(PersistentObject).IsAssignableFrom(o.PropertyType));
                            // Each assignment is read through that property, and the object it
                            // references is what Exists looks up. Exists throws on null, so every
                            // assignment must reference an object.
                            foreach (PersistentObject value in ((IEnumerable<Assignment>)property.PropertyInfo
                                .GetValue(persistentObject, null))
                                .Select(o => o.GetMemberValue(persistentObjectProperty))
                                .Cast<PersistentObject>())
                            {
                                if (!Exists(value))
                                {
                                    return true;
                                }
                            }
                        }
                        else if (property.SingleGenericArgumentsIsPersistentObject)
                        {
                            // For collections of simple types there are no missing objects
                            foreach (PersistentObject value in (IEnumerable)property.PropertyInfo
                                .GetValue(persistentObject, null))
                            {
                                if (value.ContainsMissingObjects)
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Asks the session to evaluate an Exists aggregate over the object's class, filtered by
        /// the key property equal to the object's ID, and returns the result as a bool.
        /// </summary>
        public static bool Exists(PersistentObject persistentObject)
        {
            if (persistentObject == null)
            {
                throw new ArgumentNullException(nameof(persistentObject));
            }
            return (bool)persistentObject.Session.Evaluate(
                persistentObject.GetType(),
                new AggregateOperand(string.Empty, Aggregate.Exists),
                new BinaryOperator(DatabaseDescription.KeyPropertyName, persistentObject.ID, BinaryOperatorType.Equal));
        }

        /// <summary>
        /// Builds the list for a type on its first request and returns the cached list afterwards.
        /// The whole lookup, including the build, runs under the lock, so two threads cannot both
        /// add the same type.
        /// </summary>
        private static IEnumerable<Property> GetProperties(Type type)
        {
            lock (PropertiesCache)
            {
                if (!PropertiesCache.ContainsKey(type))
                {
                    List<Property> result = new List<Property>();
                    foreach (PropertyInfo propertyInfo in type.GetProperties())
                    {
                        Type propertyType = propertyInfo.PropertyType;
                        Property property = new Property()
                        {
                            CanWrite = propertyInfo.CanWrite,
                            GenericArguments = propertyType.GetGenericArguments(),
                            IndexParameters = propertyInfo.GetIndexParameters(),
                            IsAssignmentsWithSession = propertyType.Is(typeof(IAssignmentsWithSession)),
                            IsGenericCollection = propertyType.IsGenericCollection(),
                            IsGenericType = propertyType.IsGenericType,
                            IsPersistentObject = propertyType.IsSubclassOf(typeof(PersistentObject)),
                            PropertyInfo = propertyInfo,
                            PropertyType = propertyType,
                        };
                        Type[] genericArguments = propertyType.GetGenericArguments();
                        property.SingleGenericArgumentsIsPersistentObject
                            = (genericArguments.Length == 1) && genericArguments[0].IsSubclassOf(typeof(PersistentObject));
                        result.Add(property);
                    }
                    PropertiesCache.Add(type, result);
                }
                return PropertiesCache[type];
            }
        }

        /// <summary>
        /// Returns a collection over THaystack of the objects that reference the given object. Only
        /// members whose type equals the object's runtime class are matched, so members typed as a
        /// base class are ignored.
        /// </summary>
        public static XPCollection<THaystack> GetObjectsWhereIsUsed<THaystack>(PersistentObject persistentObject)
        where THaystack : PersistentObject
        {
            if (persistentObject == null)
            {
                throw new ArgumentNullException(nameof(persistentObject));
            }
            StringBuilder filter = new StringBuilder();
            List<object> parameters = new List<object>();
            // Builds an OR of "prop==?" over every property of THaystack whose type is exactly the
            // object's type, with one ID parameter per term. With no matching property the filter
            // matches nothing.
            foreach (var property in GetPropertiesOfType(
                persistentObject.Session,
                typeof(THaystack),
                persistentObject.GetType()))
            {
                // For example, members Boss and Deputy yield "Boss==? || Deputy==?". The ID is
                // added once per placeholder, so the positional parameters line up with the terms.
                filter.Append(
                    (filter.Length > 0 ? " || " : string.Empty) +
                    property.Name + "==?");
                parameters.Add(persistentObject.ID);
            }
            if (filter.Length == 0)
            {
                filter.Append("1 = 0");
            }
            return new XPCollection<THaystack>(persistentObject.Session, CriteriaOperator.Parse(filter.ToString(), parameters.ToArray()));
        }

        /// <summary>
        /// In every table type, clears each member whose type equals the object's runtime class and
        /// which currently points at the object, then saves each changed object. All updates run in
        /// one Transaction; if any step throws, the using block disposes it uncommitted and the
        /// work is rolled back.
        /// </summary>
        public static void SetToNullWhereverInUse(PersistentObject persistentObject)
        {
            if (persistentObject == null)
            {
                throw new ArgumentNullException(nameof(persistentObject));
            }
            using (Transaction transaction = new Transaction(persistentObject.Session))
            {
                foreach (Type type in DatabaseDescription.GetTableTypes())
                {
                    foreach (var property in GetPropertiesOfType(
                        persistentObject.Session,
                        type,
                        persistentObject.GetType()))
                    {
                        // The value is set through the CLR property of the same name, so each
                        // matched persistent member needs a public property with that name.
                        PropertyInfo propertyInfo = type.GetProperty(property.Name);
                        BinaryOperator expression = new BinaryOperator(property.Name, persistentObject, BinaryOperatorType.Equal);
                        using (XPCollection collection = new XPCollection(persistentObject.Session, type, expression))
                        {
                            foreach (PersistentObject p in collection)
                            {
                                propertyInfo.SetValue(p, null);
                                p.Save();
                            }
                        }
                    }
                }
                transaction.Commit();
            }
        }

        private static IEnumerable<XPMemberInfo> GetPropertiesOfType(Session session, Type source, Type typeToFind)
        => DatabaseDescription.GetPersistentProperties(session, source).Where(o => o.MemberType.Equals(typeToFind));
    }
}
