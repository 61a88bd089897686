/*
 * Contract for any type that exposes a readable and writable string Password.
 */
namespace IxdaTor.TimeAndAttendance.Core.SATC
{
    public interface IPasswordProtected
    {
        string Password
        {
            get;
            set;
        }
    }
}
