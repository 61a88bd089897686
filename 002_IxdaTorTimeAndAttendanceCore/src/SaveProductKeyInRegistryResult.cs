namespace IxdaTor.TimeAndAttendance.Core
{
    //Last Code:4
    public enum SaveProductKeyInRegistryResult
    {
        /// <summary>
        /// The numeric codes are what callers compare against, so existing values must keep their
        /// numbers.
        /// </summary>
        Sucess = 0,
        Invalid = 1,
        AlreadyExists = 2,
        CantSaveTemporary = 3,
        CantRegister = 4,
    }
}
