/*
 * Bit flags for user rights, stored in a long, followed by many aliases that reuse the same bits
 * under other names. Because aliases share values, Enum.ToString may print an alias, so store and
 * compare the numeric values.
 */
using System;
namespace IxdaTor.TimeAndAttendance.Core
{
    [Flags]
    public enum UserPermissions : long
    {
        Null = 0x0,
        View = 0x1,
        New = 0x2,
        Edit = 0x4,
        Delete = 0x8,
        Save = 0x10,
        Execute = 0x20,
        Design = 0x40,
        EnrollFingerprint = 0x80,
        TemporarySchedule = 0x100,
        TemporaryPolicy = 0x200,
        Collect = 0x400,
        SyncTime = 0x800,
        SendNames = 0x1000,
        CopyEmployees = 0x2000,
        DeleteRecords = 0x4000,
        /// <summary>
        /// CollectFromDisk sits out of numeric order; Import (0x8000) and NewView (0x800000) are
        /// its neighbours by value.
        /// </summary>
        CollectFromDisk = 0x400000,
        Import = 0x00008000,
        GroupNew = 0X10000,
        GroupEdit = 0X20000,
        MobileAddEmployee = 0X40000,
        MobileEditEmployee = 0X80000,
        MobileRemoveEmployee = 0X100000,
        MobilePurchaseCredits = 0X200000,
        NewView = 0x800000,
        EditView = 0x1000000,
        /// <summary>
        /// Other names the windows use for the rights above.
        /// </summary>
        None = Null,
        /// <summary>
        /// Full refers forward to All, which C# allows between members of the same enum.
        /// </summary>
        Full = All,
        Add = New,
        Insert = New,
        EmployeeAdd = New,
        AddPlaces = New,
        KnownPlaceManage = New,
        Modify = Edit,
        CanEdit = Save,
        ViewPlaces = View,
        KnownPlaceView = View,
        SorterView = View,
        ParameterView = View,
        Handheld = View,
        Build = Execute,
        SpreadsheetsBuild = Execute,
        SpreadsheetsDesign = Design,
        ChangeTimeScale = TemporarySchedule,
        ExceptionalScheduleChanges = TemporarySchedule,
        ChangeSmartPolicy = TemporaryPolicy,
        CollectLogs = Collect,
        StandaloneTimeClockEventsCollection = Collect,
        CollectFromFlashDisk = CollectFromDisk,
        MemoryStickEventsCollection = CollectFromDisk,
        StandaloneTimeClockTimeSynchronize = SyncTime,
        StandaloneTimeClockSetEmployeesNames = SendNames,
        StandaloneTimeClockEmployeesCopy = CopyEmployees,
        ClearLog = DeleteRecords,
        StandaloneTimeClockEventsDeletion = DeleteRecords,
        BatchCreate = GroupNew,
        NewMultiple = GroupNew,
        ProcessPermissions = GroupNew,
        MassiveChange = GroupEdit,
        Batch = GroupEdit,
        OngoingReg = MobileAddEmployee,
        MobileAdd = MobileAddEmployee,
        EditOngoingReg = MobileEditEmployee,
        MobileEdit = MobileEditEmployee,
        DeleteOngoingReg = MobileRemoveEmployee,
        MobileDel = MobileRemoveEmployee,
        BuyCredits = MobilePurchaseCredits,
        /// <summary>
        /// Combines 1|2|4|8 = 0xF, the four basic record rights.
        /// </summary>
        ViewCreateEditDelete = View | New | Edit | Delete,
        /// <summary>
        /// Sets the low 60 bits, covering every defined right (0x1000000 is the highest) plus
        /// unused bits, so (p &amp; right) == right holds for any right when p is All.
        /// </summary>
        All = 0x0FFFFFFFFFFFFFFF
    }
}
