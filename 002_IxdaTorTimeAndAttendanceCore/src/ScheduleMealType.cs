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
    }
}
