/*
 * Result codes for device operations; Success is zero and therefore the default value.
 */
namespace IxdaTor.TimeAndAttendance.Core.SATC
{
    public enum DeviceResult
    {
        Success = 0,
        AdminVerificationFailed = 1,
        CommandFailed = 2,
        ConnectionFailed = 3,
        CouldNotRemoveAdminUsers = 4,
        DecryptionFailed = 5,
        Error = 6,
        InvalidParameter = 7,
        LicenseError = 8,
        MemoryError = 9,
        NoData = 10,
        NoSpaceAvailable = 11,
        NotSupported = 12,
        ReadError = 13,
        RecordCountMismatch = 14,
        UnexpectedEndOfData = 15,
        UserAlreadyExists = 16,
        VersionMismatch = 17,
        WriteError = 18,
        WrongAdminPassword = 19,
        DataAlreadyPresentOnDevice = 20,
        NotAllDataTransferred = 21,
        Undefined = 22,
        Warning = 23,
        /// <summary>
        /// An alias with value 14; since two names share that value, Enum.ToString may yield either
        /// one, so compare values, not names.
        /// </summary>
        InvalidNumberOfEvents = RecordCountMismatch,
    }
}
