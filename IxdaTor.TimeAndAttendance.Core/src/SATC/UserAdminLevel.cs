#region


#endregion

namespace IxdaTor.TimeAndAttendance.Core.SATC
{
    public enum UserAdminLevel
    {
        /// <summary>
        /// Zero is the unset level. The levels rise from User to Administrator.
        /// </summary>
        Unespecified = 0,
        User = 1,
        SuperUser = 2,
        Administrator = 3,
        /// <summary>
        /// When copying employees: keep the level the target device already has.
        /// </summary>
        TargetDeviceKeep = 4,
        Invalid = TargetDeviceKeep,
    }
}
