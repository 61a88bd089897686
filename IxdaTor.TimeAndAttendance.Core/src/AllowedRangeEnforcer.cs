/*
 * Clamps property values of persistent objects in place to the limits set by AllowedRange and Size
 * attributes. DelimitAllowedRange first has InitCache build a table of the type's persistent
 * properties and their attributes. That table is built once per object type and kept in a static
 * cache shared by all callers until ClearCache empties it. It then trims overlong strings and
 * moves out-of-range values to the nearer bound. It returns whether any value changed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.Contracts;
using System.Reflection;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.Metadata;
using JetBrains.Annotations;


namespace IxdaTor.TimeAndAttendance.Core
{
	public static class AllowedRangeEnforcer
	{
		/// <summary>
		/// Null until the first InitCache call; keyed by object type, then by persistent property
		/// name.
		/// </summary>
		private static Dictionary<Type, Dictionary<string, CachedProperty>>? Cache;

		public static void ClearCache()
		{
			Cache?.Clear();
		}

		[ContractAnnotation("persistentObject:null => halt")]
		public static bool DelimitAllowedRange(PersistentObject persistentObject)
		{
			if (persistentObject == null)
			{
				throw new ArgumentNullException(nameof(persistentObject));
			}
			var result = false;
			var type = persistentObject.GetType();
			InitCache(persistentObject.Session, type);
			var cache = Cache![type];
			foreach (var propertyName in cache.Keys)
			{
				var cachedProperty = cache[propertyName];
				var allowedRange = cachedProperty.AllowedRange;
				var propertyInfo = cachedProperty.PropertyInfo;
				var size = cachedProperty.Size;
				if (allowedRange != null || size != null)
				{
					var value = propertyInfo.GetValue(persistentObject)!;
					if (size != null)
					{
						// A negative Size turns trimming off; with Size 5, "abcdefgh" is cut to
						// "abcde" and the change is reported.
						if (value is string s && size.Size >= 0 && s.Length > size.Size)
						{
							result = true;
							value = s.Substring(0, size.Size);
							propertyInfo.SetValue(persistentObject, value);
						}
					}
					if (allowedRange != null && !allowedRange.Conforms(value))
					{
						result = true;
						// A value that fails Conforms must be IComparable here. Below MinValue it
						// becomes MinValue, above MaxValue it becomes MaxValue, and otherwise it
						// is written back unchanged.
						var i = (IComparable)value;
						if (i.CompareTo(allowedRange.MinValue) < 0)
						{
							value = allowedRange.MinValue;
						}
						else if (i.CompareTo(allowedRange.MaxValue) > 0)
						{
							value = allowedRange.MaxValue;
						}
						propertyInfo.SetValue(persistentObject, value);
					}
				}
			}
			return result;
		}

		private static void InitCache(Session session, Type persistentObjectType)
		{
			if (Cache == null)
			{
				Cache = new Dictionary<Type, Dictionary<string, CachedProperty>>();
			}
			if (!Cache.ContainsKey(persistentObjectType))
			{
				var actualPropertiesInfoInType = new Dictionary<string, CachedProperty>();
				foreach (var propertyInfo in DatabaseDescription.GetPersistentProperties(session, persistentObjectType))
				{
					// DeclaredOnly limits the lookup to properties declared on this exact type, so
					// persistent properties inherited from a base class find no match and are left
					// out of the cache.
					var reflectionPropertyInfo = persistentObjectType.GetProperty(propertyInfo.Name, BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public);
					if (reflectionPropertyInfo != null)
					{
						var cachedProperty = new CachedProperty
						{
							AllowedRange = reflectionPropertyInfo.GetCustomAttribute<AllowedRangeAttribute>(),
							PropertyInfo = reflectionPropertyInfo,
							Size = reflectionPropertyInfo.GetCustomAttribute<SizeAttribute>()
						};
						actualPropertiesInfoInType.Add(propertyInfo.Name, cachedProperty);
					}
				}
				// The type is added even when it has no matching properties, so later calls for
				// that type skip the scan.
				Cache.Add(persistentObjectType, actualPropertiesInfoInType);
			}
		}

		private class CachedProperty
		{
			public AllowedRangeAttribute? AllowedRange { get; set; }
			public PropertyInfo PropertyInfo { get; set; } = null!;
			public SizeAttribute? Size { get; set; }
		}
	}
}
