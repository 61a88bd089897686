/*
 * Drives an F20 time clock through the CM_Interface COM component. Each public operation opens a
 * session through DeviceConnection, handing it this class's connect and disconnect methods, and
 * works on the shared Client object. Boolean COM results are turned into DeviceResult values by
 * ExecuteAndGetLastError. Connect creates Client, links over TCP when PCInterface is Network, and
 * disables the device for the session; Disconnect re-enables it and releases Client, so every
 * Client call must sit between the two. Attendance logs can also be read from exported text files,
 * and device user lists are read in one bulk pass followed by per-record reads.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System;
using System.Runtime.InteropServices;
using IxdaTor.TimeAndAttendance.Core.SATC;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core.SATC
{
    [Model(Model.F20, "F20")]
    public class F20 : Device, IAdminRemover, IEmployeeIdentifier, IEventsDeleter, IFileEventsCollector, IIdentifiable, IInformationProvider, INetworkInterfaceable, IPCInterfaceable, IPasswordProtected, ITimeSetter
    {
        #region Properties

        /// <summary>
        /// Parsed by MachineNumber and passed as the machine number on every COM call; text that
        /// does not parse becomes 0.
        /// </summary>
        [DefaultValue("1")]
        [NetworkInterfaceRequired]
        [USBInterfaceRequired]
        public string Identifier { get; set; }

        [DefaultValue("192.168.1.100")]
        [NetworkInterfaceRequired]
        public string NetworkAddress { get; set; }

        /// <summary>
        /// Passed to SetCommTcpPar together with NetworkIPAddress when Connect opens a network
        /// link.
        /// </summary>
        [DefaultValue(5005)]
        [NetworkInterfaceRequired]
        public int NetworkPort { get; set; }

        /// <summary>
        /// Connect parses this as an integer for the TCP link; empty or non-numeric text becomes 0.
        /// </summary>
        [DefaultValue("")]
        [NetworkInterfaceOptional]
        [USBInterfaceOptional]
        public string Password { get; set; }

        /// <summary>
        /// Connect only attempts a link when this is Network; any other value leaves its result at
        /// Error.
        /// </summary>
        public PCInterface PCInterface { get; set; }

        public F20()
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Clears the device's attendance log; if the connection fails, that failure is returned
        /// and the log is not touched.
        /// </summary>
        public DeviceOperationResult DeleteEvents()
        {
            using (var deviceConnection =
                new DeviceConnection(this, ConnectWithPassword, Disconnect))
            {
                if (deviceConnection.OperationResult.IsSuccess)
                {
                    return new DeviceOperationResult(ExecuteAndGetLastError(() => Client.EmptyGLogData(MachineNumber)));
                }

                return deviceConnection.OperationResult;
            }
        }

        /// <summary>
        /// Reads the whole attendance log, retrying up to three times until the number of records
        /// read equals the count the device announced.
        /// </summary>
        public DeviceOperationResult<DeviceEvents> GetEvents()
        {
            var deviceEvents = new DeviceEvents();
            DeviceOperationResult<DeviceEvents> result;
            var errorCode = DeviceResult.Success;
            var iterationCount = 0;

            using (var deviceConnection =
                new DeviceConnection(this, ConnectWithPassword, Disconnect))
            {
                if (deviceConnection.OperationResult.IsSuccess)
                {
                    // A continue inside this loop jumps to the while test, so a failed bulk read
                    // still uses up one of the three attempts; after the third attempt the last
                    // error or mismatch result is returned.
                    do
                    {
                        iterationCount++;
                        // Each attempt starts empty so records from an earlier partial pass are
                        // not counted twice.
                        deviceEvents.Clear();
                        var eventCount = 0;
                        // The bulk read fills eventCount with the number of records the device
                        // says it holds, which is compared after the per-record loop.
                        errorCode = ExecuteAndGetLastError(() => Client.ReadAllGLogDataEx(MachineNumber, ref eventCount));

                        if (errorCode != DeviceResult.Success)
                        {
                            result = new DeviceOperationResult<DeviceEvents>(errorCode);
                            continue;
                        }

                        // Records are fetched one at a time until any call fails; the failure that
                        // ends this loop is treated as the end of the data, not reported.
                        while (errorCode == DeviceResult.Success)
                        {
                            // Every output starts at zero before each per-record call.
                            var enrollNumber = 0;
                            var logType = 0;
                            var logStatus = 0;
                            var year = 0;
                            var month = year = 0;
                            var day = month = year;
                            var hour = day = month;
                            var minute = hour = day;
                            var second = minute = hour;
                            var week = second = minute;

                            errorCode = ExecuteAndGetLastError(() => Client.GetAllGLogData(MachineNumber, ref enrollNumber, ref logType, ref logStatus, ref year, ref month, ref day, ref hour, ref minute, ref second, ref week));

                            if (errorCode == DeviceResult.Success)
                            {
                                var dateTime = new DateTime(year, month, day, hour, minute, second);
                                deviceEvents.Add(enrollNumber, dateTime);
                            }
                        }

                        // Example: eventCount 120 with 118 records read gives RecordCountMismatch
                        // and another attempt; 120 of 120 returns at once.
                        if (eventCount == deviceEvents.Count)
                        {
                            return new DeviceOperationResult<DeviceEvents>(DeviceResult.Success, deviceEvents);
                        }

                        result = new DeviceOperationResult<DeviceEvents>(DeviceResult.RecordCountMismatch, deviceEvents);
                    } while (iterationCount < 3);

                    return result;
                }

                return new DeviceOperationResult<DeviceEvents>(deviceConnection.OperationResult.DeviceResult);
            }
        }

        /// <summary>
        /// Parses an exported log file line by line; a line matches when it has the tab-separated
        /// layout below, with the third field captured as the enroll number and a date-time with
        /// four spaces between date and time as the second group.
        /// </summary>
        public DeviceEvents GetEventsInFile(string path)
        {
            var events = new DeviceEvents();
            var parser = new System.Text.RegularExpressions.Regex(@"^\d+\t\d+\t(\d+)\t.*?\t\d+\t\d+\t (\d{4}-\d{2}-\d{2}    \d{2}:\d{2}:\d{2})$");

            // The read is wrapped in Tryer.Try with an empty sequence as its fallback, and ToArray
            // is used because the matches are enumerated twice below.
            var matches = Tryer.Try(
                () => System.IO.File.ReadAllLines(path)
                    .Select(o => parser.Match(o))
                    .Where(o => o.Success),
                Enumerable.Empty<System.Text.RegularExpressions.Match>()).ToArray();

            // The parser is built from every date string in the file before any single one is
            // parsed, using the fixed format with four spaces.
            var dateTimeParser = new DateTimeParser(matches.Select(o => o.Groups[2].Value), "yyyy-MM-dd    HH:mm:ss");

            foreach (var match in matches)
            {
                // Lines whose enroll number or date does not parse are skipped without any error.
                if (int.TryParse(match.Groups[1].Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out var enrollNumber) &&
                    dateTimeParser.TryParse(match.Groups[2].Value, out var dateTime))
                {
                    events.Add(enrollNumber, dateTime);
                }
            }

            return events;
        }

        public IEnumerable<FilePath> GetFiles(string path)
        {
            // Matches names of the form AGL_ALL followed by four digits, a hyphen and one or two
            // digits in parentheses, with a .txt extension.
            return FilePath.GetFilesOrEmpty(path, @"^AGL_ALL\(\d{4}-\d{1,2}\)\.txt$");
        }

        /// <summary>
        /// Collects device counters, keeping only those the device answered; returns NoData with a
        /// null value if none succeeded.
        /// </summary>
        public DeviceOperationResult<IEnumerable<DeviceInformationItem>> GetInformation()
        {
            bool success;

            var deviceInformationItems = new List<DeviceInformationItem>();

            // Reads the captured success flag, so each call must directly follow the
            // GetDeviceStatusEx call whose result it guards.
            void addIfSuccess(InformationKind informationKind, object value)
            {
                if (success)
                {
                    deviceInformationItems.Add(new DeviceInformationItem(informationKind, value));
                }
            }

            // Uses Connect directly rather than ConnectWithPassword; in the shown code both reach
            // the same connect path.
            using (var deviceConnection = new DeviceConnection(this, Connect, Disconnect))
            {
                if (deviceConnection.OperationResult.IsSuccess)
                {
                    // value is reused across queries; a failed query is not added, so a value left
                    // over from the previous query is never reported.
                    var value = 0;

                    success = Client.GetDeviceStatusEx(MachineNumber, 1, ref value);
                    addIfSuccess(InformationKind.AdministratorCount, value);
                    success = Client.GetDeviceStatusEx(MachineNumber, 2, ref value);
                    addIfSuccess(InformationKind.UserCount, value);
                    success = Client.GetDeviceStatusEx(MachineNumber, 3, ref value);
                    addIfSuccess(InformationKind.FingerprintCount, value);
                    success = Client.GetDeviceStatusEx(MachineNumber, 4, ref value);
                    addIfSuccess(InformationKind.PasswordCount, value);
                    success = Client.GetDeviceStatusEx(MachineNumber, 6, ref value);
                    addIfSuccess(InformationKind.AllRecordCount, value);

                    return new DeviceOperationResult<IEnumerable<DeviceInformationItem>>(
                        deviceInformationItems.Any()
                            ? DeviceResult.Success
                            : DeviceResult.NoData,
                        deviceInformationItems.Any()
                            ? deviceInformationItems.AsEnumerable()
                            : null);
                }

                return new DeviceOperationResult<IEnumerable<DeviceInformationItem>>(deviceConnection.OperationResult.DeviceResult);
            }
        }

        /// <summary>
        /// Returns true when the COM class can be created; otherwise registers CM_Interface.ocx
        /// from the app's Include folder with regsvr32 and checks again, so the result reflects
        /// whether registration worked.
        /// </summary>
        public override bool InstallComponents()
        {
            object createCOMObject()
            {
                return new CM_INTERFACELib.CM_Interface();
            }

            if (COM.IsRegistered(createCOMObject))
            {
                return true;
            }

            COM.RegSvr32(Dir.GetFullPathInAppFolder("Include").Append("CM_Interface.ocx"));

            return COM.IsRegistered(createCOMObject);
        }

        /// <summary>
        /// Sets every user with nonzero privilege to type 0; every user is attempted even after a
        /// failure, and any failure makes the overall result Undefined. With no such users the loop
        /// does nothing and Success is returned.
        /// </summary>
        public DeviceOperationResult RemoveAdmin(bool force)
        {
            using (var deviceConnection = new DeviceConnection(this, ConnectWithPassword, Disconnect))
            {
                if (deviceConnection.OperationResult.IsSuccess)
                {
                    var operationResult = GetUsers(true);

                    if (operationResult.IsSuccess)
                    {
                        var isSuccess = true;

                        foreach (var user in operationResult.Value)
                        {
                            isSuccess &= new DeviceOperationResult(ExecuteAndGetLastError(() =>
                                Client.SetUserType(MachineNumber, user.EnrollNumber, 0, 0))).IsSuccess;
                        }

                        return new DeviceOperationResult<IEnumerable<EmployeeDeviceOperationResultItem>>(isSuccess
                            ? DeviceResult.Success
                            : DeviceResult.Undefined);
                    }

                    return new DeviceOperationResult<IEnumerable<EmployeeDeviceOperationResultItem>>(operationResult.DeviceResult);
                }

                return new DeviceOperationResult<IEnumerable<EmployeeDeviceOperationResultItem>>(deviceConnection.OperationResult.DeviceResult);
            }
        }

        /// <summary>
        /// Writes each device user's display name from the employee with the same Number; users
        /// with no matching employee get a single space.
        /// </summary>
        public DeviceOperationResult<IEnumerable<EmployeeDeviceOperationResultItem>> SetEmployeeIdentities(IEnumerable<DeviceEmployee> employees)
        {
            var resultItems = new List<EmployeeDeviceOperationResultItem>();

            using (var deviceConnection = new DeviceConnection(this, ConnectWithPassword, Disconnect))
            {
                if (deviceConnection.OperationResult.IsSuccess)
                {
                    var deviceOperationResult = GetUsers(false);

                    if (deviceOperationResult.IsSuccess)
                    {
                        foreach (var user in deviceOperationResult.Value)
                        {
                            // SingleOrDefault throws if two employees share the same number.
                            var employee = employees.SingleOrDefault(o => o.Number == user.EnrollNumber);
                            // Names go through RemoveDiacritics and Left(8) before being sent.
                            var name = employee?.Name.RemoveDiacritics().Left(8) ?? " ";
                            var operationResult = Client.SetUserLongNameEx(MachineNumber, user.EnrollNumber, ref name);

                            resultItems.Add(new EmployeeDeviceOperationResultItem(user.EnrollNumber, operationResult));
                        }

                        // Success here means the user list was read; per-user write results are
                        // carried in the items, so individual failures do not change it.
                        return new DeviceOperationResult<IEnumerable<EmployeeDeviceOperationResultItem>>(DeviceResult.Success, resultItems);
                    }

                    return new DeviceOperationResult<IEnumerable<EmployeeDeviceOperationResultItem>>(deviceOperationResult.DeviceResult);
                }

                return new DeviceOperationResult<IEnumerable<EmployeeDeviceOperationResultItem>>(deviceConnection.OperationResult.DeviceResult);
            }
        }

        public DeviceOperationResult SetTime(DateTime time)
        {
            using (var deviceConnection = new DeviceConnection(this, ConnectWithPassword, Disconnect))
            {
                if (deviceConnection.OperationResult.IsSuccess)
                {
                    // The device is set to the given time.
                    var now = time;

                    // Milliseconds are dropped; the device receives the time to the second.
                    return new DeviceOperationResult(ExecuteAndGetLastError(() =>
                        Client.SetDeviceTime(MachineNumber, now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second)));
                }

                return deviceConnection.OperationResult;
            }
        }

        DeviceOperationResult Connect()
        {
            // Releases any previous Client first, so a second Connect does not leave an old COM
            // object or session open.
            Disconnect();

            try
            {
                Client = new CM_INTERFACELib.CM_Interface();
            }
            catch (Exception ex)
            {
                // A failure creating the COM object is logged and rethrown rather than turned into
                // a DeviceResult.
                FileLogger.Append(ex);
                throw;
            }

            // Starts as Error so that any PCInterface other than Network returns Error without a
            // connect attempt.
            var resultCode = DeviceResult.Error;

            if (PCInterface == PCInterface.Network)
            {
                string ipaddress = this.NetworkIPAddress.ToString();
                int password;

                if (!int.TryParse(this.Password, out password))
                {
                    password = 0;
                }

                Client.SetCommTcpPar(MachineNumber, ipaddress, this.NetworkPort, password);
                resultCode = ExecuteAndGetLastError(() => Client.Connect());
            }

            if (resultCode == DeviceResult.Success)
            {
                // The device stays disabled for the whole session and is re-enabled by Disconnect.
                EnableDevice(false);
            }
            else
            {
                // On failure Client is released here, so the caller does not need to disconnect.
                Disconnect();
            }

            return new DeviceOperationResult(resultCode);
        }

        private DeviceOperationResult ConnectWithPassword()
        {
            return Connect();
        }

        /// <summary>
        /// Does nothing when Client is already null, so it can run both from Connect and as the
        /// session's closing step; it always reports Success.
        /// </summary>
        DeviceOperationResult Disconnect()
        {
            if (Client != null)
            {
                // Runs before DisConnect so the device is re-enabled while the link is still open.
                EnableDevice(true);
                Client.DisConnect();
                if (Marshal.IsComObject(Client)) Marshal.ReleaseComObject(Client);
                Client = null;
            }

            return DeviceOperationResult.Success;
        }

        void EnableDevice(bool enable)
        {
            // true is sent as 1 and false as 0.
            Client.EnableDevice(MachineNumber, Convert.ToInt32(enable));
        }

        /// <summary>
        /// Runs the COM call and maps a false result to a DeviceResult from the client's last error
        /// code; a null Client gives int.MinValue, and code 4 or any unlisted code maps to Error.
        /// Example: false with code 5 gives NoData.
        /// </summary>
        DeviceResult ExecuteAndGetLastError(Func<bool> func)
        {
            var operationResult = func();

            if (!operationResult)
            {
                var errorCode = this.Client?.GetErrorCode() ?? int.MinValue;

                switch (errorCode)
                {
                    // A failed call with error code 0 is still a failure.
                    case 0:
                        return DeviceResult.Error;

                    case 1:
                        return DeviceResult.ConnectionFailed;

                    case 2:
                        return DeviceResult.WriteError;

                    case 3:
                        return DeviceResult.ReadError;

                    case 5:
                        return DeviceResult.NoData;

                    default:
                        return DeviceResult.Error;
                }
            }
            else
            {
                return DeviceResult.Success;
            }
        }

        /// <summary>
        /// Must run while connected. Loads the user list in bulk, then reads entries until a call
        /// fails; that ending failure is not reported, so the result is Success once the bulk read
        /// worked.
        /// </summary>
        DeviceOperationResult<IEnumerable<User>> GetUsers(bool getAdminUsersOnly)
        {
            var errorCode = ExecuteAndGetLastError(() => Client.ReadAllUserIDEx(MachineNumber));

            if (errorCode != DeviceResult.Success)
            {
                return new DeviceOperationResult<IEnumerable<User>>(errorCode);
            }

            var users = new List<User>();

            while (errorCode == DeviceResult.Success)
            {
                var backupNumber = 0;
                var enrollNumber = 0;
                var privilege = 0;

                errorCode = ExecuteAndGetLastError(() => Client.GetOneUserID(MachineNumber, ref enrollNumber, ref backupNumber, ref privilege));

                // An enroll number already in the list is skipped; with getAdminUsersOnly, entries
                // with privilege 0 are left out.
                if (errorCode == DeviceResult.Success && !users.Any(o => o.EnrollNumber == enrollNumber))
                {
                    if (!getAdminUsersOnly || privilege != 0)
                    {
                        var user = new User
                        {
                            EnrollNumber = enrollNumber,
                            Privilege = privilege
                        };

                        users.Add(user);
                    }
                }
            }

            return new DeviceOperationResult<IEnumerable<User>>(DeviceResult.Success, users.AsEnumerable());
        }

        #endregion

        int MachineNumber
        {
            get
            {
                int value;

                // NumberStyles.None accepts digits only: "1" gives 1, while " 1", "-1", "+1" or
                // null give 0.
                if (!int.TryParse(Identifier, NumberStyles.None, CultureInfo.InvariantCulture, out value))
                {
                    value = 0;
                }

                return value;
            }
        }

        #region Object Model

        /// <summary>
        /// Set by Connect and cleared by Disconnect; null outside a session.
        /// </summary>
        CM_INTERFACELib.CM_Interface Client;

        /// <summary>
        /// One device user as read by GetUsers.
        /// </summary>
        class User
        {
            internal int EnrollNumber;
            internal int Privilege;
        }

        #endregion
    }
}
