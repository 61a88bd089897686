/*
 * Drives a fingerprint time clock through a COM wrapper (Host) and its Client object. Each public
 * device operation wraps its work in a using block around a DeviceConnection that is given Connect
 * or ConnectWithPassword plus Disconnect, and acts only when that connection reports success. Host
 * is the shared state: Connect creates it, opens a USB or network link and disables the device for
 * the session, and Disconnect re-enables it, closes the port and releases the COM object, so every
 * Client call needs a live Host. Boolean device calls go through ExecuteAndGetLastError to become
 * DeviceResult codes. GetUsers enumerates stored users and feeds the admin password check,
 * employee export and employee import, while events come either from the device log, with a count
 * check and retries, or from AGL text files.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IxdaTor.Util;
using System.Globalization;
using System.Text.RegularExpressions;
using System.IO;
using System.ComponentModel;

namespace IxdaTor.TimeAndAttendance.Core.SATC
{
    /// <summary>
    /// Device class for the NewMD60 model, which implements the admin, employee, event,
    /// information, password, time and interface capabilities through a single COM connection per
    /// operation.
    /// </summary>
    [Model(Model.NewMD60, "STA4")]
    public class NewMD60 : Device,
                          IAdminRemover,
                          IEmployeeIdentifier, IEmployeeSharer,
                          IEventsDeleter, IFileEventsCollector,
                          IIdentifiable, IInformationProvider,
                          INetworkInterfaceable,
                          IPCInterfaceable,
                          IPasswordProtected,
                          ITimeSetter,
                          IUSBInterfaceable
    {
        /// <summary>
        /// COM wrapper for the current connection; null whenever no connection is open, which also
        /// makes Client null.
        /// </summary>
        private NewMD60Wrapper.Host Host;

        /// <summary>
        /// Parsed by MachineNumber with NumberStyles.None, so only plain digits count: "1" gives 1,
        /// while "-1", " 1" or null give 0.
        /// </summary>
        [DefaultValue("1")]
        [USBInterfaceRequired]
        [NetworkInterfaceRequired]
        public string Identifier { get; set; }

        [DefaultValue("192.168.1.224")]
        [NetworkInterfaceRequired]
        public string NetworkAddress { get; set; }

        [DefaultValue(5005)]
        [NetworkInterfaceRequired]
        public int NetworkPort { get; set; }

        /// <summary>
        /// Compared as an integer against the passwords of admin users in ConnectWithPassword; a
        /// non-numeric value can only match a stored password equal to int.MinValue.
        /// </summary>
        [DefaultValue("")]
        [NetworkInterfaceOptional]
        [USBInterfaceOptional]
        public string Password { get; set; }

        /// <summary>
        /// Chooses the branch in Connect; any value other than USBCable or Network leaves the
        /// connection result at Error.
        /// </summary>
        public PCInterface PCInterface { get; set; }

        /// <summary>
        /// Clears the device's general log after the admin password check; the log call's outcome
        /// is mapped through the last-error lookup.
        /// </summary>
        public DeviceOperationResult DeleteEvents()
        {
            using (DeviceConnection device = new DeviceConnection(this, ConnectWithPassword, Disconnect))
            {
                if (device.OperationResult.IsSuccess)
                {
                    return new DeviceOperationResult(ExecuteAndGetLastError(() => Client.EmptyGeneralLogData(MachineNumber)));
                }
                return device.OperationResult;
            }
        }

        /// <summary>
        /// Exports every stored user with full enroll data as DeviceEmployees, mapping privilege 1
        /// to Administrator, 2 to SuperUser and anything else to User.
        /// </summary>
        public DeviceOperationResult<DeviceEmployees> GetEmployees()
        {
            var ret = new DeviceEmployees(1, Model);
            using (DeviceConnection device = new DeviceConnection(this, ConnectWithPassword, Disconnect))
            {
                if (device.OperationResult.IsSuccess)
                {
                    var getUsersResult = GetUsers(GetUsersFlags.GetFullEnrollData);
                    if (getUsersResult.IsSuccess)
                    {
                        foreach (var user in getUsersResult.Value)
                        {
                            var employee = new DeviceEmployee(user.EnrollNumber)
                            {
                                Card = user.Card,
                                Name = user.Name,
                                Password = user.Password,
                                UserAdminLevel = user.MachinePrivilege.Switch(
                                    UserAdminLevel.User,
                                    (1, UserAdminLevel.Administrator),
                                    (2, UserAdminLevel.SuperUser))
                            };
                            // Fingerprints are compacted: if only slots 0 and 3 hold templates,
                            // the employee gets them as fingerprints 0 and 1.
                            int fingerCount = 0;
                            for (int i = 0; i < user.Fingerprints.Length; i++)
                            {
                                if (user.Fingerprints[i] != null)
                                {
                                    employee.SetFingerprint(fingerCount++, user.Fingerprints[i]);
                                }
                            }
                            ret.Add(employee);
                        }
                        return new DeviceOperationResult<DeviceEmployees>(DeviceResult.Success, ret);
                    }
                    else
                    {
                        return new DeviceOperationResult<DeviceEmployees>(getUsersResult.DeviceResult);
                    }
                }
                return new DeviceOperationResult<DeviceEmployees>(device.OperationResult.DeviceResult);
            }
        }

        /// <summary>
        /// Reads the attendance log, making up to three attempts until the number of records read
        /// equals the device's reported record count.
        /// </summary>
        public DeviceOperationResult<DeviceEvents> GetEvents()
        {
            DeviceOperationResult<DeviceEvents> ret = null;
            var readRetryCount = 0;
            var events = new DeviceEvents();
            using (var device = new DeviceConnection(this, ConnectWithPassword, Disconnect))
            {
                // A continue in this do-while jumps to the condition, so a failed status or log
                // read still uses up one of the three attempts.
                do
                {
                    readRetryCount++;
                    if (device.OperationResult.IsSuccess)
                    {
                        int eventCount = 0;
                        // Status index 6 is the same value GetInformation reports as
                        // AllRecordCount and becomes the expected event total.
                        var readResult = ExecuteAndGetLastError(() => Client.GetDeviceStatus(MachineNumber, 6, ref eventCount));
                        if (readResult != DeviceResult.Success)
                        {
                            ret = new DeviceOperationResult<DeviceEvents>(readResult);
                            continue;
                        }
                        // Cleared on each attempt so records from a previous mismatched pass are
                        // not counted twice.
                        events.Clear();

                        readResult = ExecuteAndGetLastError(() => Client.ReadAllGLogData(MachineNumber));
                        if (readResult != DeviceResult.Success)
                        {
                            ret = new DeviceOperationResult<DeviceEvents>(readResult);
                            continue;
                        }
                        // Pulls one record per call until the device returns a failure, which ends
                        // the list; that closing failure is not reported.
                        while (readResult == DeviceResult.Success)
                        {
                            var @event = 0;
                            var eMachineNumber = 0;
                            var enrollNumber = 0;
                            var inOut = 0;
                            var tMachineNumber = 0;
                            var verifyMode = 0;
                            var second = 0;
                            var minute = 0;
                            var hour = 0;
                            var day = 0;
                            var month = 0;
                            var year = 0;
                            readResult = ExecuteAndGetLastError(() =>
                                Client.GetAllGLogDataWithSecond(MachineNumber, ref tMachineNumber, ref enrollNumber,
                                                                ref eMachineNumber, ref verifyMode, ref inOut, ref @event,
                                                                ref year, ref month, ref day, ref hour, ref minute, ref second));
                            if (readResult == DeviceResult.Success)
                            {
                                var enrollTime = new DateTime(year, month, day, hour, minute, second);
                                events.Add(enrollNumber, enrollTime);
                            }
                        }
                        // On a mismatch the partial events are kept with RecordCountMismatch, and
                        // after the third attempt that is what the caller receives.
                        if (eventCount == events.Count)
                        {
                            ret = new DeviceOperationResult<DeviceEvents>(DeviceResult.Success, events);
                            break;
                        }
                        else
                        {
                            ret = new DeviceOperationResult<DeviceEvents>(DeviceResult.RecordCountMismatch, events);
                        }
                    }
                    else
                    {
                        // The connection result does not change inside the loop, so a failed
                        // connection stops at once instead of retrying.
                        ret = new DeviceOperationResult<DeviceEvents>(device.OperationResult.DeviceResult);
                        break;
                    }
                } while (readRetryCount < 3);
            }
            return ret;
        }

        /// <summary>
        /// Parses an exported log file into events and skips any line that does not match, lacks an
        /// integer number or has an unparsable time.
        /// </summary>
        public DeviceEvents GetEventsInFile(string path)
        {
            var events = new DeviceEvents();
            // Group 2 is the enroll number after two leading tab-separated numbers, group 3 lazily
            // skips the rest, and group 4 is a ten-character date of digits and slashes, spaces,
            // then an eight-character time.
            var parser = new Regex(@"^(\d+\t\d+\t)(\d+)(.*?)([\d\/]{10} +[\d:]{8})$");
            // ReadAllLines runs inside the Try with an empty match sequence as the fallback, and
            // ToArray fixes the matches so they are enumerated twice without reparsing.
            var lines = Tryer.Try(() => File.ReadAllLines(path)
                                            .Select(o => parser.Match(o))
                                            .Where(o => o.Success),
                                  Enumerable.Empty<Match>()).ToArray();
            var timeMatches = lines.Select(o => o.Groups[4].Value);
            // The parser is built from the full set of time strings before any single one is
            // parsed.
            var timeParser = new DateTimeParser(timeMatches, "yyyy/MM/dd HH:mm:ss");
            foreach (var match in lines)
            {
                if (int.TryParse(match.Groups[2].Value, out var number))
                {
                    if (timeParser.TryParse(match.Groups[4].Value, out var dateTime))
                    {
                        events.Add(number, dateTime);
                    }
                }
            }
            return events;
        }

        public IEnumerable<FilePath> GetFiles(string path)
        {
            // Matches file names such as AGL_ followed by exactly three digits and .TXT.
            return FilePath.GetFilesOrEmpty(path, @"^AGL_[\d]{3}\.TXT$");
        }

        /// <summary>
        /// Collects device time, capacity and count values; it uses Connect, so no admin password
        /// is checked for this read.
        /// </summary>
        public DeviceOperationResult<IEnumerable<DeviceInformationItem>> GetInformation()
        {
            List<DeviceInformationItem> deviceInformationItems = new List<DeviceInformationItem>();
            bool dllResult;
            // Adds an item only when the device call made just before it succeeded, as recorded in
            // dllResult.
            void addIfSuccess(InformationKind informationKind, object value)
            {
                if (dllResult)
                {
                    deviceInformationItems.Add(new DeviceInformationItem(informationKind, value));
                }
            }

            // Shared by every info and status call; after a failed call it may still hold the
            // previous value, which addIfSuccess then skips.
            var machineInfoField = 0;
            using (DeviceConnection device = new DeviceConnection(this, Connect, Disconnect))
            {
                if (device.OperationResult.IsSuccess)
                {
                    var second = 0;
                    var minute = 0;
                    var hour = 0;
                    var day = 0;
                    var month = 0;
                    var year = 0;
                    dllResult = Client.GetDeviceTime(MachineNumber, ref year, ref month, ref day, ref hour, ref minute, ref second);
                    // Seconds are dropped and invalid field combinations fall back to
                    // default(DateTime) instead of throwing.
                    var deviceTime = Tryer.Try(() => new DateTime(year, month, day, hour, minute, 0), default(DateTime));
                    addIfSuccess(InformationKind.DateTime, deviceTime);
                    dllResult = Client.GetDeviceInfo(MachineNumber, 1, ref machineInfoField);
                    addIfSuccess(InformationKind.MaxAdministratorCount, machineInfoField);
                    dllResult = Client.GetDeviceInfo(MachineNumber, 2, ref machineInfoField);
                    addIfSuccess(InformationKind.Identifier, machineInfoField);
                    dllResult = Client.GetDeviceInfo(MachineNumber, 8, ref machineInfoField);
                    addIfSuccess(InformationKind.VerifyInterval, machineInfoField);
                    dllResult = Client.GetDeviceStatus(MachineNumber, 1, ref machineInfoField);
                    addIfSuccess(InformationKind.AdministratorCount, machineInfoField);
                    dllResult = Client.GetDeviceStatus(MachineNumber, 2, ref machineInfoField);
                    addIfSuccess(InformationKind.UserCount, machineInfoField);
                    dllResult = Client.GetDeviceStatus(MachineNumber, 3, ref machineInfoField);
                    addIfSuccess(InformationKind.FingerprintCount, machineInfoField);
                    dllResult = Client.GetDeviceStatus(MachineNumber, 4, ref machineInfoField);
                    addIfSuccess(InformationKind.PasswordCount, machineInfoField);
                    dllResult = Client.GetDeviceStatus(MachineNumber, 6, ref machineInfoField);
                    addIfSuccess(InformationKind.AllRecordCount, machineInfoField);
                    // Success needs at least one item; if every call failed, the result is
                    // ConnectionFailed with a null value.
                    return new DeviceOperationResult<IEnumerable<DeviceInformationItem>>(
                        deviceInformationItems.Any() ? DeviceResult.Success : DeviceResult.ConnectionFailed,
                        deviceInformationItems.Any() ? deviceInformationItems.AsEnumerable() : null);
                }
                else
                {
                    return new DeviceOperationResult<IEnumerable<DeviceInformationItem>>(device.OperationResult.DeviceResult);
                }
            }
        }

        /// <summary>
        /// Returns true at once when the COM object can already be created; otherwise registers the
        /// three components from the Include folder and checks again.
        /// </summary>
        public override bool InstallComponents()
        {
            object createCOMObject() => new NewMD60Wrapper.Host();
            if (COM.IsRegistered(createCOMObject))
            {
                return true;
            }
            COM.RegSvr32(
                new FilePath[]
                {
                    Dir.GetFullPathInAppFolder("Include").Append("FP_CLOCK.ocx"),
                    Dir.GetFullPathInAppFolder("Include").Append("FPCLOCK_Svr.ocx"),
                    Dir.GetFullPathInAppFolder("Include").Append("NewMD60Wrapper.dll")
                }
            );
            return COM.IsRegistered(createCOMObject);
        }

        /// <summary>
        /// Connects without the admin password check and calls the client's BenumbAllManager,
        /// mapping its outcome through the last-error lookup.
        /// </summary>
        public DeviceOperationResult RemoveAdmin(bool force)
        {
            using (DeviceConnection device = new DeviceConnection(this, Connect, Disconnect))
            {
                if (device.OperationResult.IsSuccess)
                {
                    return new DeviceOperationResult(ExecuteAndGetLastError(() => Client.BenumbAllManager(MachineNumber)));
                }
                return new DeviceOperationResult<IEnumerable<EmployeeDeviceOperationResultItem>>(device.OperationResult.DeviceResult);
            }
        }

        /// <summary>
        /// Rewrites names for users already on the device, driven by the device list and not by the
        /// input list.
        /// </summary>
        public DeviceOperationResult<IEnumerable<EmployeeDeviceOperationResultItem>> SetEmployeeIdentities(IEnumerable<DeviceEmployee> employees)
        {
            var deviceOperationResults = new List<EmployeeDeviceOperationResultItem>();
            using (DeviceConnection device = new DeviceConnection(this, ConnectWithPassword, Disconnect))
            {
                if (device.OperationResult.IsSuccess)
                {
                    var getUsersResult = GetUsers(GetUsersFlags.Default);
                    if (getUsersResult.IsSuccess)
                    {
                        foreach (var user in getUsersResult.Value)
                        {
                            // SingleOrDefault throws if the input holds two employees with the
                            // same number.
                            var sourceEmployee = employees.SingleOrDefault(o => o.Number == user.EnrollNumber);
                            // Names lose diacritics and are cut to 10 characters; device users
                            // with no matching employee get a single space.
                            var name = sourceEmployee?.Name.RemoveDiacritics().Left(10) ?? " ";
                            var result = Host.SetUserName(r0: 0, MachineNumber, user.EnrollNumber, r3: MachineNumber, r4: ref name);
                            // Each user's result is the raw SetUserName outcome, and the whole
                            // operation still reports Success when individual writes fail.
                            deviceOperationResults.Add(new EmployeeDeviceOperationResultItem(user.EnrollNumber, result));
                        }
                        return new DeviceOperationResult<IEnumerable<EmployeeDeviceOperationResultItem>>(DeviceResult.Success, deviceOperationResults);
                    }
                    else
                    {
                        return new DeviceOperationResult<IEnumerable<EmployeeDeviceOperationResultItem>>(getUsersResult.DeviceResult);
                    }
                }
                return new DeviceOperationResult<IEnumerable<EmployeeDeviceOperationResultItem>>(device.OperationResult.DeviceResult);
            }
        }

        /// <summary>
        /// Writes each employee's privilege, fingerprints, password, card and name, and reports per
        /// employee whether any of those writes succeeded.
        /// </summary>
        [Models(Model.NewMD60)]
        public DeviceOperationResult<IEnumerable<EmployeeDeviceOperationResultItem>> SetEmployees(DeviceEmployees sourceEmployees)
        {
            if (sourceEmployees is null)
            {
                throw new ArgumentNullException(nameof(sourceEmployees));
            }
            var deviceOperationResults = new List<EmployeeDeviceOperationResultItem>();
            using (DeviceConnection device = new DeviceConnection(this, ConnectWithPassword, Disconnect))
            {
                if (device.OperationResult.IsSuccess)
                {
                    var getUsersResult = GetUsers(GetUsersFlags.Default);
                    // NoData means the device has no users yet, which is treated as an empty
                    // device instead of a failure.
                    if (getUsersResult.IsSuccess || getUsersResult.DeviceResult == DeviceResult.NoData)
                    {
                        var destinationEmployees = getUsersResult.Value ?? Enumerable.Empty<User>();
                        var hasAnyRecordBeenSet = false;
                        foreach (var sourceEmployee in sourceEmployees)
                        {
                            var wasAnyRecordSet = hasAnyRecordBeenSet;
                            hasAnyRecordBeenSet = false;
                            // An Invalid admin level keeps the privilege already stored for that
                            // number, or 0 if the number is new; otherwise Administrator becomes
                            // 1, SuperUser 2 and anything else 0.
                            var recordPrivilege = sourceEmployee.UserAdminLevel == UserAdminLevel.Invalid ? destinationEmployees.SingleOrDefault(o => o.EnrollNumber == sourceEmployee.Number)?.MachinePrivilege ?? 0 : sourceEmployee.UserAdminLevel.Switch(
                                    0, (UserAdminLevel.Administrator, 1), (UserAdminLevel.SuperUser, 2));
                            int password = 0;
                            if (sourceEmployee.Password != null)
                            {
                                // A password that does not convert to an integer is written as 0.
                                Tryer.Try(() => password = Convert.ToInt32(sourceEmployee.Password, CultureInfo.InvariantCulture));
                            }
                            // Slots 0 to 9 hold fingerprint templates stored as hex text, eight
                            // characters per int, the format GetUsers produces.
                            for (int enrollIndex = 0; enrollIndex < 10; enrollIndex++)
                            {
                                var fingerprint = (string)sourceEmployee.GetFingerprint(enrollIndex);
                                var registryKeys = new List<Int32>();
                                // A template such as "00000001000000FF" (16 characters) becomes
                                // the ints 1 and 255; "FFFFFFFF" becomes -1. Empty text or a
                                // length not divisible by 8 sends an empty array.
                                if (!fingerprint.IsEmptyOrNull() && fingerprint.Length % 8 == 0)
                                {
                                    for (int charIndex = 0; charIndex < fingerprint.Length; charIndex += 8)
                                    {
                                        registryKeys.Add(Convert.ToInt32(fingerprint.SafeSubstring(charIndex, 8), 16));
                                    }
                                }
                                Array bin = registryKeys.ToArray();
                                // The flag is reset for each employee, and earlier results are
                                // merged back after this employee is reported.
                                hasAnyRecordBeenSet |= Host.SetEnrollData(MachineNumber, sourceEmployee.Number, MachineNumber, enrollIndex, recordPrivilege, ref bin, password);
                            }
                            // Slot 10 carries the password value, the same slot GetUsers reads
                            // passwords from.
                            Array bin2 = null;
                            hasAnyRecordBeenSet |= Host.SetEnrollData(MachineNumber, sourceEmployee.Number, MachineNumber, 10, recordPrivilege, ref bin2, password);

                            var card = 0;
                            if (sourceEmployee.Card != null)
                            {
                                Tryer.Try(() => card = Convert.ToInt32(sourceEmployee.Card, CultureInfo.InvariantCulture));
                            }
                            bin2 = null;
                            // Slot 11 carries the card number in the value argument; a missing or
                            // non-numeric card is sent as 0.
                            hasAnyRecordBeenSet |= Host.SetEnrollData(MachineNumber, sourceEmployee.Number, MachineNumber, 11, recordPrivilege, ref bin2, card);

                            // An empty name is not written, so any name already on the device
                            // stays.
                            if (!sourceEmployee.Name.IsEmptyOrNull())
                            {
                                var name = sourceEmployee.Name;
                                hasAnyRecordBeenSet |= Host.SetUserName(
                                    0, MachineNumber, sourceEmployee.Number, MachineNumber, ref name);
                            }

                            deviceOperationResults.Add(new EmployeeDeviceOperationResultItem(sourceEmployee.Number, hasAnyRecordBeenSet));
                            hasAnyRecordBeenSet |= wasAnyRecordSet;
                        }
                        // With two employees where only the second has a successful write the
                        // result is Success; if every write failed it is WriteError unless the
                        // device had no users.
                        return new DeviceOperationResult<IEnumerable<EmployeeDeviceOperationResultItem>>(hasAnyRecordBeenSet || getUsersResult.DeviceResult == DeviceResult.NoData ? DeviceResult.Success : DeviceResult.WriteError, deviceOperationResults);
                    }
                    else
                    {
                        return new DeviceOperationResult<IEnumerable<EmployeeDeviceOperationResultItem>>(getUsersResult.DeviceResult);
                    }
                }
                return new DeviceOperationResult<IEnumerable<EmployeeDeviceOperationResultItem>>(device.OperationResult.DeviceResult);
            }
        }

        /// <summary>
        /// Connects with the admin password check and maps the SetDeviceTime call's outcome through
        /// the last-error lookup.
        /// </summary>
        public DeviceOperationResult SetTime(DateTime time)
        {
            using (DeviceConnection device = new DeviceConnection(this, ConnectWithPassword, Disconnect))
            {
                if (device.OperationResult.IsSuccess)
                {
                    return new DeviceOperationResult(ExecuteAndGetLastError(() => Client.SetDeviceTime(MachineNumber)));
                }
                return device.OperationResult;
            }
        }

        /// <summary>
        /// Always starts by releasing any earlier Host, so a fresh COM object backs each
        /// connection.
        /// </summary>
        private DeviceOperationResult Connect()
        {
            Disconnect();
            try
            {
                Host = new NewMD60Wrapper.Host();
            }
            catch(Exception ex)
            {
                // Creation failures are logged and rethrown, so the caller sees the exception and
                // not a DeviceResult.
                FileLogger.Append(ex);
                throw;
            }
            var deviceResult = DeviceResult.Error;
            if (PCInterface == PCInterface.USBCable)
            {
                Client.IsUSB = true;
                // The port-open result is ignored here; reading info field 2 afterwards decides
                // whether the USB link works.
                Client.OpenCommPort(MachineNumber);
                var id = 0;
                deviceResult = ExecuteAndGetLastError(() => Client.GetDeviceInfo(MachineNumber, 2, ref id));
            }
            else if (PCInterface == PCInterface.Network)
            {
                Client.IsUSB = false;
                var address = NetworkIPAddress.ToString();
                // Network connection needs the address to be set first; the port is opened only
                // when that succeeds.
                if ((deviceResult = ExecuteAndGetLastError(() => Client.SetIPAddress(ref address, NetworkPort, Protocol: 0))) == DeviceResult.Success)
                {
                    deviceResult = ExecuteAndGetLastError(() => Client.OpenCommPort(MachineNumber));
                }
            }
            if (deviceResult == DeviceResult.Success)
            {
                // The device stays disabled for the whole session and is re-enabled by Disconnect.
                EnableDevice(false);
            }
            else
            {
                // A failed open is cleaned up here so the caller never holds a half-open Host.
                Disconnect();
            }
            return new DeviceOperationResult(deviceResult);
        }

        /// <summary>
        /// Connects, then accepts the session only when no admin has a stored password or one
        /// admin's password equals Password.
        /// </summary>
        private DeviceOperationResult ConnectWithPassword()
        {
            var ret = Connect();
            if (ret.IsSuccess)
            {
                var getUsersResult = GetUsers(GetUsersFlags.GetAdminUsersOnly);
                if (getUsersResult.IsSuccess)
                {
                    // A non-numeric or empty Password becomes int.MinValue, so it fails whenever
                    // any admin has a password, unless that password is int.MinValue.
                    if (!int.TryParse(Password, NumberStyles.Integer, CultureInfo.InvariantCulture, out int password))
                    {
                        password = int.MinValue;
                    }
                    // Admins whose slot-10 read failed have a null Password and are ignored by the
                    // check.
                    var passwordUsers = getUsersResult.Value.Where(o => o.Password != null);
                    if (!passwordUsers.Any() || passwordUsers.Any(o => o.Password == password))
                    {
                        ret = new DeviceOperationResult(DeviceResult.Success);
                    }
                    else
                    {
                        ret = new DeviceOperationResult(DeviceResult.WrongAdminPassword);
                    }
                }
                else if (getUsersResult.DeviceResult == DeviceResult.NoData)
                {
                    // No users stored means no admin password to check.
                    ret = new DeviceOperationResult(DeviceResult.Success);
                }
                else
                {
                    // Any other failed admin read fails the connection.
                    ret = getUsersResult;
                }
                // Any rejected check closes the connection opened by Connect.
                if (!ret.IsSuccess)
                {
                    Disconnect();
                }
            }
            return ret;
        }

        /// <summary>
        /// Does nothing when Host is already null, so repeated calls are harmless; the order
        /// re-enables the device before closing the port and releasing the COM object.
        /// </summary>
        private DeviceOperationResult Disconnect()
        {
            if (Host != null)
            {
                EnableDevice(true);
                Client.CloseCommPort();
                if (System.Runtime.InteropServices.Marshal.IsComObject(Host)) System.Runtime.InteropServices.Marshal.ReleaseComObject(Host);
                Host = null;
            }
            return DeviceOperationResult.Success;
        }

        private void EnableDevice(bool enable)
        {
            // True becomes 1 and false becomes 0.
            Client.EnableDevice(MachineNumber, Convert.ToInt32(enable));
        }

        /// <summary>
        /// Turns a failed device call into a DeviceResult using the device's last error code. Error
        /// code 0 after a failed call is reported as Error. When the last error cannot be read,
        /// the result is Error.
        /// </summary>
        private DeviceResult ExecuteAndGetLastError(Func<bool> func)
        {
            var response = func.Invoke();
            if (!response)
            {
                var errorCode = 0;
                if (Client?.GetLastError(ref errorCode) ?? false)
                {
                    switch (errorCode)
                    {
                        case 0:
                            return DeviceResult.Error;
                        case 1:
                            return DeviceResult.ConnectionFailed;
                        case 2:
                            return DeviceResult.WriteError;
                        case 3:
                            return DeviceResult.ReadError;
                        case 4:
                            return DeviceResult.InvalidParameter;
                        case 5:
                            return DeviceResult.ConnectionFailed;
                        case 6:
                            // NoData is the code that GetUsers callers accept as an empty device.
                            return DeviceResult.NoData;
                        case 7:
                            return DeviceResult.MemoryError;
                        case 8:
                        default:
                            return DeviceResult.Error;
                    }
                }
            }
            return response ? DeviceResult.Success : DeviceResult.Error;
        }

        /// <summary>
        /// Null without a Host, so any Client call before Connect, or after Disconnect, throws
        /// NullReferenceException.
        /// </summary>
        private FP_CLOCKLib.FP_CLOCK Client => Host?.Client;

        private int MachineNumber => int.TryParse(Identifier, NumberStyles.None, CultureInfo.InvariantCulture, out var number) ? number : 0;

        /// <summary>
        /// Lists stored users, optionally only admins (privilege not 0) and optionally with name,
        /// fingerprints and card.
        /// </summary>
        private DeviceOperationResult<IEnumerable<User>> GetUsers(GetUsersFlags flags)
        {
            // Starts the enumeration; if it fails, that result is returned as is, including NoData
            // for an empty device.
            var operationResult = ExecuteAndGetLastError(() => Client.ReadAllUserID(MachineNumber));
            if (operationResult != DeviceResult.Success)
            {
                return new DeviceOperationResult<IEnumerable<User>>(operationResult);
            }
            var users = new List<User>();
            while (operationResult == DeviceResult.Success)
            {
                int backupNumber;
                int enrollNumber;
                // These chained assignments set all the out variables to 0 before each read.
                int eMachineNumber = enrollNumber = backupNumber  = 0;
                int machinePrivilege = eMachineNumber = enrollNumber = backupNumber = 0;
                int enable = machinePrivilege = eMachineNumber = enrollNumber = backupNumber = 0;
                int password = 0;
                object enrollData = null;
                bool getAllUserIDFunc() => Client.GetAllUserID(
                    MachineNumber, ref enrollNumber, ref eMachineNumber, ref backupNumber, ref machinePrivilege, ref enable);
                // Resets the shared out variables, including machinePrivilege and enable, so it
                // must run only after the User has captured them.
                bool getEnrollDataFunc(int userNumber, int backupIndex)
                {
                    enrollData = null;
                    eMachineNumber = enable = machinePrivilege = password = 0;
                    return Client.GetEnrollData(MachineNumber, userNumber, eMachineNumber, backupIndex, ref machinePrivilege, ref enrollData, ref password);
                }
                operationResult = ExecuteAndGetLastError(getAllUserIDFunc);
                // Enroll numbers already collected are skipped, so each number yields one User.
                if (operationResult == DeviceResult.Success && !users.Any(o => o.EnrollNumber == enrollNumber))
                {
                    if (!flags.HasFlag(GetUsersFlags.GetAdminUsersOnly) || machinePrivilege != 0)
                    {
                        var user = new User(enrollNumber, machinePrivilege, enable);
                        users.Add(user);
                        // Slot 10's value argument is the password; a failed read leaves Password
                        // null.
                        if (getEnrollDataFunc(enrollNumber, 10))
                        {
                            user.Password = password;
                        }
                        if (flags.HasFlag(GetUsersFlags.GetFullEnrollData))
                        {
                            enrollData = null;
                            if (Client.GetUserName(0, MachineNumber, enrollNumber, MachineNumber, ref enrollData))
                            {
                                user.Name = (string)enrollData;
                            }
                            for (int i = 0; i < 10; i++)
                            {
                                if (getEnrollDataFunc(enrollNumber, i))
                                {
                                    // Each template int becomes eight upper-case hex digits, for
                                    // example 255 as "000000FF", and SetEmployees reverses this.
                                    user.Fingerprints[i] = string.Join(string.Empty, ((int[])enrollData).Select(o => o.ToString("X8", CultureInfo.InvariantCulture)));
                                }
                            }
                            if (getEnrollDataFunc(enrollNumber, 11))
                            {
                                // Slot 11 returns the card number through the same password
                                // argument.
                                user.Card = password;
                            }
                        }
                    }
                }
            }
            // The loop ends on the first failed GetAllUserID call, which marks the end of the
            // list, so the result is Success even with no users collected.
            return new DeviceOperationResult<IEnumerable<User>>(DeviceResult.Success, users.AsEnumerable());
        }

        /// <summary>
        /// Combined with HasFlag; Default reads all users with only the password slot.
        /// </summary>
        private enum GetUsersFlags
        {
            Default = 0,
            GetAdminUsersOnly = 1,
            GetFullEnrollData = 2,
        }

        /// <summary>
        /// One stored user as read by GetUsers; Card, Name and Password stay null when their reads
        /// fail or were not requested.
        /// </summary>
        private class User
        {
            public User(int enrollNumber, int machinePrivilege, int enable)
            {
                Enable = enable;
                EnrollNumber = enrollNumber;
                // Ten slots matching fingerprint indexes 0 to 9; a slot stays null when no
                // template was read.
                Fingerprints = new string[10];
                MachinePrivilege = machinePrivilege;
            }

            public int? Card { get; set; }
            public int Enable { get; }
            public int EnrollNumber { get; }
            public string[] Fingerprints { get; }
            public int MachinePrivilege { get; }
            public string Name { get; set; }
            public int? Password { get; set; }
        }
    }
}
