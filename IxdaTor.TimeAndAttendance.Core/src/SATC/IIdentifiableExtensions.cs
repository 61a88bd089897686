/*
 * Returns, as a string, the default value declared for the Identifier member of the instance's
 * runtime type.
 */
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core.SATC
{
    public static class IIdentifiableExtensions
    {
        public static string GetDefaultIdentifier(this IIdentifiable me)
        {
            return (string)me.GetType().GetDefaultValueOfMember("Identifier");
        }
    }
}
