/*
 * Thin static wrappers that forward member type lookup and value assignment to reflection
 * extension methods.
 */
using System;
using System.Linq;
using System.Reflection;

namespace IxdaTor.Util
{
    /// <summary>
    /// Reads and writes members by reflection.
    /// </summary>
    public static class Mirror
    {
        public static Type GetMemberType(Type type, string memberName)
        {
            // Single throws when the name matches no member or several, such as overloaded
            // methods.
            return type.GetMember(memberName).Single().GetReturnType();
        }

        public static void SetValue(object target, string memberName, object value)
        {
            target.SetMemberValue(memberName, value);
        }

        public static void SetValue(object target, MemberInfo memberInfo, object value)
        {
            target.SetMemberValue(memberInfo, value);
        }
    }
}
