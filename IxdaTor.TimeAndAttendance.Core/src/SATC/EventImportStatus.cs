/*
 * Import statuses for a device event; EmployeeDisabled is zero, so an unset
 * default(EventImportStatus) reads as EmployeeDisabled, not Importable.
 */
using System.Xml.Serialization;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core.SATC
{
    public enum EventImportStatus
    {
        EmployeeDisabled = 0,
        EmployeeDoesNotExists = 1,
        EventAlreadyExists = 2,
        Importable = 3,
        OtherEventAlreadyExistsAtImmediateTime = 4,
        OtherEventCollectedAtImmediateTime = 5,
        UnallowedEmployeeBranch = 6,
    }
}
