/*
 * Settings validation failures; an empty or duplicated sorter or custom field each has its own
 * code.
 */
namespace IxdaTor.TimeAndAttendance.Core
{
    public enum SettingsValidationErrorReason
    {
        NoError = 0x0000,
        SorterEmpty = 0x0001,
        SorterDuplicated = 0x0002,
        CustomFieldEmpty = 0x0003,
        CustomFieldDuplicated = 0x0004,
    }
}
