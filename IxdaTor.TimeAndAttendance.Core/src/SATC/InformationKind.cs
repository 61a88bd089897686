/*
 * Kinds of device information, numbered in alphabetical order without gaps from 0 to 17.
 * AdministratorCount, at zero, is the default. A new kind needs 18 or higher so that existing
 * values stay unchanged.
 */
namespace IxdaTor.TimeAndAttendance.Core.SATC
{
    public enum InformationKind
    {
        AdministratorCount = 0,
        AllRecordCount = 1,
        CardCount = 2,
        DateTime = 3,
        FingerprintCount = 4,
        FKMatchMode = 5,
        Identifier = 6,
        InternalModel = 7,
        MaxAdministratorCount = 8,
        MaxRecordCount = 9,
        MaxUserCount = 10,
        PasswordCount = 11,
        PowerOffMinutes = 12,
        RecentEventCount = 13,
        SerialNumber = 14,
        UserCount = 15,
        VerifyInterval = 16,
        Version = 17
    }
}
