using System.Reflection;

namespace IxdaTor.Util
{
    public static partial class ObjectExtensions
    {
        /// <summary>
        /// The value as XML, to compare objects by content.
        /// </summary>
        public static string Serialize(this object me)
        {
            return XMLSerialization.Serialize(me);
        }
    }

    public static partial class MemberInfoExtensions
    {
        public static System.Type GetMemberType(this MemberInfo me)
        {
            return me.GetReturnType();
        }
    }
}
