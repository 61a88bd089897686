/*
 * Results of saving the product key to the registry; Success is zero and the default.
 */
namespace IxdaTor.TimeAndAttendance.Core
{
    //Last Code:4
    public enum SaveProductKeyInRegistryResult
    {
        Success = 0,
        InvalidProductKey = 1,
        AlreadyExists = 2,
        CantSaveTemporary = 3,
        NotRegistered = 4,
    }
}
