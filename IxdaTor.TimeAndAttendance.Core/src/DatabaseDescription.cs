/*
 * Reads persistence metadata for the XPO classes. Table names come from the PersistentAttribute on
 * a type and are cached per type. Column names come from the attribute on a member and are not
 * cached. Optimistic-lock field names and persistent properties are asked of the session's class
 * info. Table types are found by scanning the assembly that defines PersistentObject.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using IxdaTor.Util;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.Metadata;

namespace IxdaTor.TimeAndAttendance.Core
{
    public static class DatabaseDescription
    {
        #region Properties

        /// <summary>
        /// Key column name; SelectScalar filters on it when reading one row's field.
        /// </summary>
        public static string KeyPropertyName { get; } = "ID";

        #endregion Properties

        #region Fields

        /// <summary>
        /// Filled lazily by GetMapTo; a plain dictionary, so every access is made under a lock on it.
        /// </summary>
        private static readonly IDictionary<Type, string> MapToCache;

        #endregion Fields

        #region Constructors

        static DatabaseDescription()
        {
            MapToCache = new Dictionary<Type, string>();
        }

        #endregion Constructors

        #region Methods

        public static string GetMapTo(Type type)
        {
            string mapTo;
            lock (MapToCache)
            {
                // A type with no attribute, or an attribute without MapTo, is cached as null too,
                // so it is inspected only once; the lookup and the Add share one lock, so two
                // threads cannot add the same type.
                if (!MapToCache.TryGetValue(type, out mapTo))
                {
                    mapTo = type.GetAttribute<PersistentAttribute>()?.MapTo;
                    MapToCache.Add(type, mapTo);
                }
            }
            return mapTo;
        }

        public static string GetMapTo<TPersistentObject>()
        where TPersistentObject : PersistentObject
        {
            return GetMapTo(typeof(TPersistentObject));
        }

        /// <summary>
        /// Returns null when the member has no PersistentAttribute; GetFieldName in the engine then
        /// falls back to the property name itself.
        /// </summary>
        public static string GetMapTo<TPersistentObject>(string propertyName)
        where TPersistentObject : PersistentObject
        {
            return typeof(TPersistentObject).GetAttributeOfMember<PersistentAttribute>(
                propertyName)?.MapTo;
        }

        public static string GetOptimisticLockFieldName<TClass>(Session session)
        {
            return GetOptimisticLockFieldName(session, typeof(TClass));
        }

        public static string GetOptimisticLockFieldName(Session session, Type classType)
        {
            if (session == null) throw new ArgumentNullException(nameof(session));
            return session.GetClassInfo(classType).OptimisticLockFieldName;
        }

        public static IEnumerable<Type> GetTableTypes()
        {
            // Only types from PersistentObject's own assembly that derive from it and carry
            // PersistentAttribute count as tables; the order is whatever GetTypes returns.
            return from o in typeof(PersistentObject).Assembly.GetTypes()
                   where o.Is<PersistentObject>() && o.IsAttributeDefined<PersistentAttribute>()
                   select o;
        }

        public static IEnumerable<XPMemberInfo> GetPersistentProperties<TClass>(Session session)
        {
            return GetPersistentProperties(session, typeof(TClass));
        }

        public static IEnumerable<XPMemberInfo> GetPersistentProperties(Session session,
            Type classType)
        {
            if (session == null) throw new ArgumentNullException(nameof(session));
            return session.GetClassInfo(classType).PersistentProperties.Cast<XPMemberInfo>();
        }

        #endregion Methods
    }
}
