using System;
namespace IxdaTor.TimeAndAttendance.Core
{
    [Flags]
    public enum SpreadsheetEventVisibilities
    {
        /// <summary>
        /// Bit flags for the event kinds to show. None hides every event.
        /// </summary>
        None = 0x0000,
        Enter = 0x0001,
        Leave = 0x0002,
        MealStart = 0x0004,
        MealEnd = 0x0008,
        In = 0x0010,
        Out = 0x0020,
        Informative = 0x0040,
        /// <summary>
        /// Covers all seven bits from 0x01 to 0x40. A new kind must be added here too.
        /// </summary>
        All = Enter | Leave | MealStart | MealEnd | In | Out | Informative,
        /// <summary>
        /// Old values, before the event source became its own filter; DatabaseUpgrader turns them
        /// into SpreadsheetEventSources.
        /// </summary>
        Mobile = 0x0080,
        Administrator = 0x0100
    }
}
