/*
 * Contract for any type that exposes a readable and writable string Identifier.
 */
namespace IxdaTor.TimeAndAttendance.Core.SATC
{
    public interface IIdentifiable
    {
        string Identifier
        {
            get;
            set;
        }
    }
}
