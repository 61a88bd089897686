/*
 * Schedule validation failures as sequential hexadecimal codes rather than bits, with NoError at
 * zero. In decimal, 0x000A is 10 and 0x0010 is 16.
 */
namespace IxdaTor.TimeAndAttendance.Core
{
    public enum ScheduleValidationErrorReason
    {
        NoError = 0x0000,
        WeekDoesNotContainWorkableDays = 0x0001,
        InvalidWorkStart = 0x0002,
        InvalidWorkEnd = 0x0003,
        InvalidMeal = 0x0004,
        InvalidMealStart = 0x0005,
        InvalidMealEnd = 0x0006,
        DayStartOutOfRange = 0x0007,
        DayEndOutOfRange = 0x0008,
        WorkStartOffLimits = 0x0009,
        WorkEndOffLimits = 0x000A,
        WorkEndIsNotAfterWorkStart = 0x000B,
        MealStartOffLimits = 0x000C,
        MealEndOffLimits = 0x000D,
        MealEndIsNotAfterMealStart = 0x000E,
        MealDurationOffLimits = 0x000F,
        ClassStartOffLimits = 0x0010,
        ClassEndOffLimits = 0x0011,
        ClassEndIsNotAfterClassStart = 0x0012,
        /// <summary>
        /// ClassCollision is 0x0013, 19 in decimal, so the next new reason would take 0x0014, which
        /// is 20.
        /// </summary>
        ClassCollision = 0x0013, //Last = 13
    }
}
