using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace IxdaTor.Util
{
    public static class TypeExtensions
    {
        private const BindingFlags AllMembers = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public static bool EqualsTo<T>(this Type me)
        {
            return me == typeof(T);
        }

        public static TAttribute GetAttribute<TAttribute>(this Type me) where TAttribute : Attribute
        {
            return (TAttribute)me.GetAttribute(typeof(TAttribute));
        }

        /// <summary>
        /// The attribute of the type or of a base type; null when there is none.
        /// </summary>
        public static Attribute GetAttribute(this Type me, Type attributeType)
        {
            return Attribute.GetCustomAttribute(me, attributeType, true);
        }

        /// <summary>
        /// The attribute of the named property or field; null when it has none.
        /// </summary>
        public static TAttribute GetAttributeOfMember<TAttribute>(this Type me, string memberName) where TAttribute : Attribute
        {
            return (TAttribute)me.GetMemberEx(memberName)?.GetCustomAttributes(typeof(TAttribute), true).FirstOrDefault();
        }

        /// <summary>
        /// The value of the DefaultValue attribute of the named member.
        /// </summary>
        public static object GetDefaultValueOfMember(this Type me, string memberName)
        {
            return me.GetAttributeOfMember<DefaultValueAttribute>(memberName)?.Value;
        }

        /// <summary>
        /// The constructed <typeparamref name="TInterface"/> for <paramref name="typeArgument"/>
        /// when the type implements it, else null.
        /// </summary>
        public static Type GetGenericInterface<TInterface>(this Type me, Type typeArgument)
        {
            Type wanted = typeof(TInterface).GetGenericTypeDefinition().MakeGenericType(typeArgument);
            return me.GetInterfaces().FirstOrDefault(o => o == wanted);
        }

        /// <summary>
        /// The member with the name; a dotted path such as "A.B" follows the type of each member.
        /// Null when any part is missing.
        /// </summary>
        public static MemberInfo GetMemberEx(this Type me, string memberName)
        {
            MemberInfo member = null;
            Type type = me;

            foreach (string name in memberName.Split('.'))
            {
                member = type?.GetMember(name, AllMembers).FirstOrDefault(o => o is PropertyInfo || o is FieldInfo);
                type = member?.GetReturnType();
            }

            return member;
        }

        public static IEnumerable<MemberInfo> GetMembersWithAttribute<TAttribute>(this Type me) where TAttribute : Attribute
        {
            return me.GetMembers(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
                .Where(o => (o is PropertyInfo || o is FieldInfo) && o.IsDefined(typeof(TAttribute), true));
        }

        /// <summary>
        /// Public properties, static or not, whose type is or derives from <paramref name="propertyType"/>.
        /// </summary>
        public static IEnumerable<PropertyInfo> GetPropertiesOfType(this Type me, Type propertyType)
        {
            return me.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static)
                .Where(o => propertyType.IsAssignableFrom(o.PropertyType));
        }

        public static IEnumerable<PropertyInfo> GetPropertiesOfType<T>(this Type me)
        {
            return me.GetPropertiesOfType(typeof(T));
        }

        public static IEnumerable<PropertyInfo> GetPropertiesWithAttribute<TAttribute>(this Type me) where TAttribute : Attribute
        {
            return me.GetProperties(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
                .Where(o => o.IsDefined(typeof(TAttribute), true));
        }

        /// <summary>
        /// True when a value of the type can be used as <paramref name="type"/>.
        /// </summary>
        public static bool Is(this Type me, Type type)
        {
            return type.IsAssignableFrom(me);
        }

        public static bool Is<T>(this Type me)
        {
            return me.Is(typeof(T));
        }

        public static bool IsAttributeOfMemberDefined(this Type me, Type attributeType, string memberName)
        {
            return me.GetMemberEx(memberName)?.IsDefined(attributeType, true) == true;
        }

        public static bool IsAttributeOfMemberDefined<TAttribute>(this Type me, string memberName) where TAttribute : Attribute
        {
            return me.IsAttributeOfMemberDefined(typeof(TAttribute), memberName);
        }

        /// <summary>
        /// True for a type that is or implements ICollection&lt;T&gt;.
        /// </summary>
        public static bool IsGenericCollection(this Type me)
        {
            return new[] { me }.Concat(me.GetInterfaces())
                .Any(o => o.IsGenericType && o.GetGenericTypeDefinition() == typeof(ICollection<>));
        }
    }
}
