/*
 * Delegate signatures for the events a time clock server reports: admin actions, alarms, pings,
 * attendance logs and verification requests. Each one begins with the terminal type, terminal ID,
 * serial number and transaction ID, and each returns a bool to whoever raises it.
 */
using System;

namespace IxdaTor.TimeAndAttendance.Core.Service.SmackbioServer
{
    public delegate bool AdminLogCallback( string terminalType,
        int terminalID,
        string serialNumber,
        int transactionID,
        DateTime logTime,
        long adminID,
        long userID,
        string action,
        int result
    );

    public delegate bool AlarmLogCallback(
            string terminalType,
            int terminalID,
            string serialNumber,
            int transactionID,
            DateTime logTime,
            long userID,
            int doorID,
            string alarmType
    );

    public delegate bool PingCallback(
            string terminalType,
            int terminalID,
            string serialNumber,
            int transactionID
    );

    /// <summary>
    /// The widest callback: after the shared four, it carries log time, user, client IP, and status
    /// and verify mode as strings, plus job code, antipass, a photo byte array and two integer
    /// readings.
    /// </summary>
    public delegate bool TimeLogCallback(
            string terminalType,
            int terminalID,
            string serialNumber,
            int transactionID,
            DateTime logTime,
            long userID,
            string clientIP,
            string attendanceStatus,
            string verifyMode,
            int jobCode,
            string antipass,
            byte[] photo,
            int bodyTemperature100,
            int mood
    );

    public delegate bool VerifyRequestCallback(
            string terminalType,
            int terminalID,
            string serialNumber,
            int transactionID,
            long userID
    );
}
