namespace IxdaTor.Util
{
    /// <summary>
    /// Day of the week with the values of System.DayOfWeek (Sunday first), as schedules store it.
    /// </summary>
    public enum WeekDay
    {
        Sunday = 0,
        Monday = 1,
        Tuesday = 2,
        Wednesday = 3,
        Thursday = 4,
        Friday = 5,
        Saturday = 6
    }
}
