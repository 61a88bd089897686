/*
 * When to show a message; numbering starts at 1, so zero names no member.
 */
namespace IxdaTor.TimeAndAttendance.Core
{
    public enum WhenToShowMessage
    {
        Never = 1,
        
        NextClockInOrOut = 2,
        
        SpecificRange = 3
    }
}
