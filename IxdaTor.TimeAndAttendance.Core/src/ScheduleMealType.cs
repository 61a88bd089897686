namespace IxdaTor.TimeAndAttendance.Core
{
    /// <summary>
    /// Null is the first member, so it is the default value of an unset field.
    /// </summary>
    public enum ScheduleMealType
    {
        Null,
        Fixed,
        Variable,
        None,
        /// <summary>
        /// Other names the schedule editor uses: a meal at a fixed time, or of a length at any time.
        /// </summary>
        Time = Fixed,
        Exact = Fixed,
        Duration = Variable,
        Anytime = Variable,
    }
}
