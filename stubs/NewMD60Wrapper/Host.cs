// Stand-in for the NewMD60Wrapper COM host (in-house wrapper around the FP_CLOCK control, not served by any
// registry): holds the FP_CLOCK client and writes names and enroll data through it.
using System;
using System.Linq;
using FP_CLOCKLib;

namespace NewMD60Wrapper
{
    public class Host
    {
        public FP_CLOCK Client { get; } = new FP_CLOCK();

        public bool SetUserName(int r0, int r1, int r2, int r3, ref string r4) => Client.Session.SetUserName(r2, r4);

        public bool SetEnrollData(int dwMachineNumber, int dwEnrollNumber, int dwEMachineNumber, int dwBackupNumber, int dwMachinePrivilege, ref Array dwEnrollData, int dwPassWord)
            => Client.Session.SetEnrollData(dwEnrollNumber, dwBackupNumber, dwMachinePrivilege, dwEnrollData?.Cast<object>().Select(Convert.ToInt32).ToArray(), dwPassWord);
    }
}
