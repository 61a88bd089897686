/*
 * Returns, as a string, the default value declared for the Password member of the instance's
 * runtime type.
 */
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core.SATC
{
    public static class IPasswordSecuredExtensions
    {
        public static string GetDefaultPassword(this IPasswordProtected me)
        {
            return (string)me.GetType().GetDefaultValueOfMember("Password");
        }
    }
}
