namespace IxdaTor.Util
{
    /// <summary>
    /// Result of a check that may fail to run, such as a file lookup on an unreachable path.
    /// </summary>
    public enum ErrorableBool
    {
        False = 0,
        True = 1,
        Error = 2
    }
}
