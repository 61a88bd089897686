using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace IxdaTor.Util
{
	/// <summary>
	/// Define métodos de extensión para <see cref="Assembly" />.
	/// </summary>
	public static class AssemblyExtensions
	{
		/// <summary>
		/// Obtiene la versión del ensamblado.
		/// </summary>
		/// <param name="me">Esta instancia.</param>
		public static Version GetVersion(this Assembly me)
		{
			// Reads the version from the file at Location, so an assembly loaded from bytes, which
			// has an empty Location, cannot be read this way.
			return AssemblyName.GetAssemblyName(me.Location).Version;
		}
	}

	public static class AssemblyHelper
	{
		/// <summary>
		/// Carga los ensamblados cuyos nombres completos se pasan como parámetro.
		/// </summary>
		public static IEnumerable<Assembly> LoadAssemblies(IEnumerable<string> names)
		{
			// Loading is lazy: each assembly loads only when the caller iterates to it, and a load
			// failure surfaces at that point.
			foreach (var name in names)
				yield return Assembly.Load(name);
		}
	}

	public static partial class MemberInfoExtensions
	{
		public static Type GetReturnType(this MemberInfo me)
		{
			// Constructors, nested types and other member kinds give null.
			switch (me.MemberType)
			{
				case MemberTypes.Event:
					return ((EventInfo)me).EventHandlerType;

				case MemberTypes.Field:
					return ((FieldInfo)me).FieldType;

				case MemberTypes.Method:
					return ((MethodInfo)me).ReturnType;

				case MemberTypes.Property:
					return ((PropertyInfo)me).PropertyType;

				default:
					return null;
			}
		}

		public static bool IsAttributeDefined<TAttribute>(this MemberInfo me) where TAttribute : Attribute
		{
			return IsAttributeDefined(me, typeof(TAttribute));
		}

		public static bool IsAttributeDefined(this MemberInfo me, Type attributeType)
		{
			return Attribute.IsDefined(me, attributeType);
		}
	}
}

namespace IxdaTor.Util
{
	/// <summary>
	/// Define métodos auxiliares para los objetos.
	/// </summary>
	public static partial class ObjectExtensions
	{
		/// <summary>
		/// Devuelve el valor del miembro especificado.
		/// </summary>
		/// <param name="me">La instancia.</param>
		/// <param name="memberName">El nombre del miembro.</param>
		/// <returns>El valor del miembro.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="memberName" /> is null.</exception>
		public static object GetMemberValue(this object me, string memberName)
		{
			// Single throws when the name matches nothing or is overloaded. A null instance passes
			// a null member, which throws ArgumentNullException for memberInfo.
			return me.GetMemberValue(me?.GetType().GetMember(memberName).Single());
		}

		/// <summary>
		/// Devuelve el valor del miembro especificado.
		/// </summary>
		/// <param name="me">La instancia.</param>
		/// <param name="memberName">El nombre del miembro.</param>
		/// <typeparam name="TResult">El tipo del valor del miembro.</typeparam>
		/// <returns>El valor del miembro.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="memberName" /> is null.</exception>
		public static TResult GetMemberValue<TResult>(this object me, string memberName)
		{
			return (TResult)me.GetMemberValue(memberName);
		}

		/// <summary>
		/// Devuelve el valor del miembro especificado.
		/// </summary>
		/// <param name="me">La instancia.</param>
		/// <param name="memberInfo">El objeto <see cref="MemberInfo" />.</param>
		/// <returns>El valor del miembro.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="memberInfo" /> is null.</exception>
		public static object GetMemberValue(this object me, MemberInfo memberInfo)
		{
			if (memberInfo == null)
				throw new ArgumentNullException("memberInfo");

			switch (memberInfo.MemberType)
			{
				case MemberTypes.Field:
					// A null instance is accepted only for static members.
					return ((FieldInfo)memberInfo).GetValue(me);

				case MemberTypes.Property:
					return ((PropertyInfo)memberInfo).GetValue(me, null);

				default:
					throw new NotSupportedException();
			}
		}

		/// <summary>
		/// Devuelve el valor del miembro especificado.
		/// </summary>
		/// <param name="me">La instancia.</param>
		/// <param name="memberInfo">El objeto <see cref="MemberInfo" />.</param>
		/// <typeparam name="TResult">El tipo del valor del miembro.</typeparam>
		/// <returns>El valor del miembro.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="memberInfo" /> is null.</exception>
		public static TResult GetMemberValue<TResult>(this object me, MemberInfo memberInfo)
		{
			return (TResult)me.GetMemberValue(memberInfo);
		}

		/// <summary>
		/// Establece el valor a todas las propiedades del objeto que tiene el atributo <see cref="DefaultValueAttribute" />.
		/// </summary>
		public static void SetDefaultValueToProperties(this object me, MethodBase callingMethod)
		{
			me.SetDefaultValueToProperties((callingMethod?.DeclaringType));
		}

		/// <summary>
		/// Establece el valor a todas las propiedades del objeto que tiene el atributo <see cref="DefaultValueAttribute" />.
		/// </summary>
		public static void SetDefaultValueToProperties(this object me, Type type)
		{
			// TryGetValue throws when type is null, so the null-conditional below is never reached
			// with null. Access to the cache is serialized by locking on it.
			(PropertyInfo propertyInfo, DefaultValueAttribute defaultValueAttribute)[] properties;
			lock (SetDefaultValueToPropertiesPropertyCache)
			if (!SetDefaultValueToPropertiesPropertyCache.TryGetValue(type, out properties))
			{
				// Only properties declared on this exact type are used, so a call from each
				// constructor of the hierarchy handles its own level.
				properties = type?.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).Select(o => new { PropertyInfo = o, DefaultValueAttribute = o.GetCustomAttribute<DefaultValueAttribute>() }).Where(o => o.DefaultValueAttribute != null).Select(o => (o.PropertyInfo, o.DefaultValueAttribute)).ToArray();
				SetDefaultValueToPropertiesPropertyCache.Add(type, properties);
			}

			foreach (var p in properties)
				p.Item1.SetValue(me, p.Item2.Value, null);
		}

		/// <summary>
		/// Establece el valor del miembro especificado en esta instancia.
		/// </summary>
		/// <param name="me">La instancia.</param>
		public static void SetMemberValue(this object me, string memberName, object value)
		{
			// Like GetMemberValue, this needs exactly one member with the name.
			me.SetMemberValue(me?.GetType().GetMember(memberName).Single(), value);
		}

		/// <summary>
		/// Establece el valor del miembro especificado en esta instancia.
		/// </summary>
		/// <param name="me">La instancia.</param>
		public static void SetMemberValue(this object me, MemberInfo memberInfo, object value)
		{
			// A null memberInfo goes to the default branch and throws NotSupportedException.
			switch (memberInfo?.MemberType)
			{
				case MemberTypes.Field:
					((FieldInfo)memberInfo).SetValue(me, value);
					break;

				case MemberTypes.Property:
					((PropertyInfo)memberInfo).SetValue(me, value, null);
					break;

				default:
					throw new NotSupportedException();
			}
		}

		/// <summary>
		/// Mantiene la caché de los miembros de instancia que presentan el atributo <see cref="DefaultValueAttribute" />.
		/// </summary>
		private static readonly Dictionary<Type, (PropertyInfo propertyInfo, DefaultValueAttribute defaultValueAttribute)[]> SetDefaultValueToPropertiesPropertyCache = new Dictionary<Type, (PropertyInfo propertyInfo, DefaultValueAttribute defaultValueAttribute)[]>();

	}
}
