/*
 * Connects to a fingerprint time-and-attendance terminal through a COM control and exposes its
 * users, attendance log, clock and status counters as DeviceResult-based operations. Each public
 * device operation opens a DeviceConnection with Connect or ConnectWithPassword as the opener and
 * Disconnect as the closer, then makes control calls through SBXPC, which is usable only while
 * Host is set. Connect creates Host, opens a serial or TCP link according to PCInterface and
 * disables the terminal; Disconnect re-enables it, closes the link and releases Host. GetUsers is
 * the shared reader of the user table, used for employee export, the admin password check, admin
 * removal and name writes. Attendance records can also be parsed from AGL_nnnn.TXT files without
 * any connection.
 */
extern alias SBXWrapper;
extern alias SBXPCLib;
extern alias NewMD60Wrapper;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core.SATC
{
    [Model(Model.EY360, "RC1N")]
    public class SBX : Device, IAdminRemover, IEmployeeIdentifier, IEmployeeSharer, IEventsDeleter, IFileEventsCollector, IIdentifiable, IInformationProvider, INetworkInterfaceable, IPCInterfaceable, IPasswordProtected, ITimeSetter, IUSBInterfaceable
    {
        /// <summary>
        /// Parsed by MachineNumber, which every control call receives as its machine number; the
        /// default "1" gives machine number 1.
        /// </summary>
        [DefaultValue("1")]
        [NetworkInterfaceRequired]
        [USBInterfaceRequired]
        public string Identifier { get; set; }

        [DefaultValue("192.168.1.224")]
        [NetworkInterfaceRequired]
        public string NetworkAddress { get; set; }

        [DefaultValue(5005)]
        [NetworkInterfaceRequired]
        public int NetworkPort { get; set; }

        /// <summary>
        /// ConnectWithPassword compares this against the stored passwords of admin users; a value
        /// that does not parse as an integer is replaced with int.MinValue before the comparison.
        /// </summary>
        [DefaultValue("")]
        [NetworkInterfaceOptional]
        [USBInterfaceOptional]
        public string Password { get; set; }

        public PCInterface PCInterface { get; set; }

        /// <summary>
        /// NumberStyles.None accepts digits only, so "7" gives 7, while "-7", "+7", " 7" or any
        /// non-numeric text fall back to 0.
        /// </summary>
        private int MachineNumber => int.TryParse(Identifier, NumberStyles.None, CultureInfo.InvariantCulture, out int machineNumber) ? machineNumber : 0;

        /// <summary>
        /// Set by Connect and cleared by Disconnect. Connect first tears down any existing Host, so
        /// opening a second connection on the same instance closes the link of the first.
        /// </summary>
        private SBXWrapper::SBXWrapper.Host Host;

        /// <summary>
        /// Null while no connection is open, because Host is null then; ExecuteAndGetLastError
        /// checks for this with a null-conditional call.
        /// </summary>
        private SBXPCLib::SBXPCLib.SBXPC SBXPC => Host?.SBXPC as dynamic;

        /// <summary>
        /// Clears the terminal's general attendance log over a password-checked connection; on a
        /// failed call the control's last error code is turned into the returned DeviceResult.
        /// </summary>
        public DeviceOperationResult DeleteEvents()
        {
            using (var connection = new DeviceConnection(this, ConnectWithPassword, Disconnect))
            {
                if (connection.OperationResult.IsSuccess)
                {
                    return new DeviceOperationResult(ExecuteAndGetLastError(() => SBXPC.EmptyGeneralLogData(MachineNumber)));
                }
                else
                {
                    return connection.OperationResult;
                }
            }
        }

        public DeviceOperationResult<DeviceEmployees> GetEmployees()
        {
            var employees = new DeviceEmployees(1.0, Model);
            using (var connection = new DeviceConnection(this, ConnectWithPassword, Disconnect))
            {
                if (connection.OperationResult.IsSuccess)
                {
                    // GetFullEnrollData makes GetUsers also read the name, the ten fingerprint
                    // slots and the card slot, which the loop below copies onto each employee.
                    var users = GetUsers(GetUsersFlags.GetFullEnrollData);
                    if (users.IsSuccess)
                    {
                        foreach (var user in users.Value)
                        {
                            var employee = new DeviceEmployee(user.EnrollNumber)
                            {
                                Card = user.Card,
                                Name = user.Name,
                                Password = user.Password,
                                UserAdminLevel = FlowControl.Switch
                                (
                                    user.MachinePrivilege,
                                    UserAdminLevel.User,
                                    (1, UserAdminLevel.Administrator),
                                    (2, UserAdminLevel.SuperUser)
                                )
                            };

                            // SetFingerprint() calculates Fingerprints ídex not only with 10 as maximum. So we must do that in our own.
                            int y = 0;
                            // Empty slots are skipped and the remaining templates are packed from
                            // index 0, so a user with data only in slots 2 and 7 gets employee
                            // fingerprints 0 and 1.
                            for (int i = 0; i < user.Fingerprints.Length; i++)
                            {
                                if (user.Fingerprints[i] != null)
                                {
                                    employee.SetFingerprint(y++, user.Fingerprints[i]);
                                }
                            }
                            employees.Add(employee);
                        }

                        return new DeviceOperationResult<DeviceEmployees>(DeviceResult.Success, employees);
                    }
                    else
                    {
                        return new DeviceOperationResult<DeviceEmployees>(users.DeviceResult);
                    }
                }
                else
                {
                    return new DeviceOperationResult<DeviceEmployees>(connection.OperationResult.DeviceResult);
                }
            }
        }

        public DeviceOperationResult<DeviceEvents> GetEvents()
        {
            // The same DeviceEvents instance is reused across retries and cleared before each
            // read, so a mismatching attempt still returns the records it collected.
            var events = new DeviceEvents();

            using (var connection = new DeviceConnection(this, ConnectWithPassword, Disconnect))
            {
                if (connection.OperationResult.IsSuccess)
                {
                    // Sometimes latest events are not loaded properly. Maybe because of low communication speed.
                    // So we retry the process.
                    DeviceOperationResult<DeviceEvents> operationResult = null;
                    // At most three attempts are made. A continue in a do-while jumps to the
                    // condition, so attempts that fail at the status or read step also count. If
                    // every attempt fails, the result of the last attempt is returned, either its
                    // error or RecordCountMismatch with that attempt's events.
                    int retryCount = 0;
                    DeviceResult result;
                    do
                    {
                        retryCount++;
                        int eventCount = 0;
                        // Status code 6 is the one GetInformation reports as AllRecordCount; the
                        // count read here is the expected number of records the loop below must
                        // match.
                        result = ExecuteAndGetLastError(() => SBXPC.GetDeviceStatus(MachineNumber, 6, ref eventCount));
                        if (result != DeviceResult.Success)
                        {
                            operationResult = new DeviceOperationResult<DeviceEvents>(result);
                            continue;
                        }

                        // Cleared only after the status call succeeds, so no records from an
                        // earlier attempt are kept alongside a new read.
                        events.Clear();

                        result = ExecuteAndGetLastError(() => SBXPC.ReadAllGLogData(MachineNumber));
                        if (result != DeviceResult.Success)
                        {
                            operationResult = new DeviceOperationResult<DeviceEvents>(result);
                            continue;
                        }

                        // Records are fetched one by one until GetAllGLogData returns false, which
                        // is how the end of the buffer shows up; that final failure is not
                        // reported, since completeness is judged only by the count comparison
                        // below.
                        while (result == DeviceResult.Success)
                        {
                            int eMachineNumber = 0;
                            int enrollNumber = 0;
                            int tMachineNumber = 0;
                            int verifyMode = 0;
                            int year = 0, month = 0, day = 0, hour = 0, minute = 0, second = 0;
                            result = ExecuteAndGetLastError(() => SBXPC.GetAllGLogData(MachineNumber, ref tMachineNumber, ref enrollNumber, ref eMachineNumber, ref verifyMode, ref year, ref month, ref day, ref hour, ref minute, ref second));
                            if (result == DeviceResult.Success)
                            {
                                // A record with out-of-range date parts makes this constructor
                                // throw; the exception leaves through the using block, so
                                // Disconnect still runs.
                                var time = new DateTime(year, month, day, hour, minute, second);
                                events.Add(enrollNumber, time);
                            }
                        }

                        // Example: the status call reports 250 records, but only 248 arrive before
                        // GetAllGLogData returns false, so this attempt becomes
                        // RecordCountMismatch and the loop tries again.
                        if (eventCount == events.Count)
                        {
                            return new DeviceOperationResult<DeviceEvents>(DeviceResult.Success, events);
                        }
                        else
                        {
                            operationResult = new DeviceOperationResult<DeviceEvents>(DeviceResult.RecordCountMismatch, events);
                        }
                    }
                    while (retryCount < 3);

                    return operationResult;
                }
                else
                {
                    return new DeviceOperationResult<DeviceEvents>(connection.OperationResult.DeviceResult);
                }
            }
        }

        public DeviceEvents GetEventsInFile(string path)
        {
            var deviceEvents = new DeviceEvents();
            // Group 2 is the third field after two tab-terminated numeric fields and is taken as
            // the enroll number; group 4 is a ten-character date, one or more spaces, and an
            // eight-character time. For example, a line starting "3\t1\t42\t" yields enroll number
            // 42. Lines that don't match are dropped.
            var parser = new Regex(@"^(\d+\t\d+\t)(\d+)(.*)([\d-]{10} +[\d:]{8})(.*)$");
            // File.ReadAllLines reads the whole file inside the lambda, so a file that cannot be
            // read falls back to no matches; ToArray then only runs the regex over lines already
            // in memory.
            var matches = Tryer.Try
            (
                () => File.ReadAllLines(path)
                    .Select(o => parser.Match(o))
                    .Where(o => o.Success), Enumerable.Empty<Match>()
            ).ToArray();
            // The parser receives every captured timestamp string together with the expected
            // format, which has two spaces between date and time.
            var dateTimeParser = new DateTimeParser
            (
                matches.Select(o => o.Groups[4].Value),
                "yyyy-MM-dd  HH:mm:ss"
            );

            foreach (var match in matches)
            {
                // A line whose enroll number doesn't fit an int or whose timestamp fails to parse
                // is skipped without any error being reported.
                if (int.TryParse(match.Groups[2].Value, out var enrollNumber) && dateTimeParser.TryParse(match.Groups[4].Value, out var time))
                {
                    deviceEvents.Add(enrollNumber, time);
                }
            }

            return deviceEvents;
        }

        public IEnumerable<FilePath> GetFiles(string path)
        {
            // Only files named AGL_ followed by four digits and .TXT count, for example
            // AGL_0001.TXT; GetEventsInFile is the reader for them.
            return FilePath.GetFilesOrEmpty(path, @"^AGL_[\d]{4}\.TXT$");
        }

        public DeviceOperationResult<IEnumerable<DeviceInformationItem>> GetInformation()
        {
            // Each query below assigns dllResult before addIfSuccess runs, and the local function
            // reads that captured value, so an item is added only when its own query returned
            // true.
            bool dllResult;
            var deviceInformationItems = new List<DeviceInformationItem>();
            void addIfSuccess(InformationKind informationKind, object value)
            {
                if (dllResult)
                {
                    deviceInformationItems.Add(new DeviceInformationItem(informationKind, value));
                }
            }

            // One variable is shared by all counter queries; each query overwrites it before its
            // item is added, so a failed query adds nothing rather than the value left by the
            // previous one.
            int number = 0;

            // This uses the plain Connect, so information can be read without passing the admin
            // password check.
            using (var connection = new DeviceConnection(this, Connect, Disconnect))
            {
                if (connection.OperationResult.IsSuccess)
                {
                    int year = 0;
                    int month = year;
                    int day = month;
                    int hour = day;
                    int minute = hour;
                    int second = minute;
                    int dayOfWeek = second;

                    dllResult = SBXPC.GetDeviceTime
                    (
                        MachineNumber, ref year, ref month, ref day, ref hour, ref minute, ref second, ref dayOfWeek
                    );
                    // If the call succeeded but the parts don't form a valid time, the item is
                    // still added, holding default(DateTime).
                    var dateTime = Tryer.Try(() => new DateTime(year, month, day, hour, minute, second), default(DateTime));
                    addIfSuccess(InformationKind.DateTime, dateTime);

                    dllResult = SBXPC.GetDeviceInfo(MachineNumber, 1, ref number);
                    addIfSuccess(InformationKind.MaxAdministratorCount, number);

                    dllResult = SBXPC.GetDeviceInfo(MachineNumber, 2, ref number);
                    addIfSuccess(InformationKind.Identifier, number);

                    dllResult = SBXPC.GetDeviceInfo(MachineNumber, 8, ref number);
                    addIfSuccess(InformationKind.VerifyInterval, number);

                    dllResult = SBXPC.GetDeviceStatus(MachineNumber, 1, ref number);
                    addIfSuccess(InformationKind.AdministratorCount, number);

                    dllResult = SBXPC.GetDeviceStatus(MachineNumber, 2, ref number);
                    addIfSuccess(InformationKind.UserCount, number);

                    dllResult = SBXPC.GetDeviceStatus(MachineNumber, 3, ref number);
                    addIfSuccess(InformationKind.FingerprintCount, number);

                    dllResult = SBXPC.GetDeviceStatus(MachineNumber, 4, ref number);
                    addIfSuccess(InformationKind.PasswordCount, number);

                    dllResult = SBXPC.GetDeviceStatus(MachineNumber, 6, ref number);
                    addIfSuccess(InformationKind.AllRecordCount, number);

                    dllResult = SBXPC.GetDeviceStatus(MachineNumber, 7, ref number);
                    addIfSuccess(InformationKind.CardCount, number);

                    // NoData only when every query failed; a partial set of items is still
                    // reported as Success.
                    return new DeviceOperationResult<IEnumerable<DeviceInformationItem>>
                    (
                        deviceInformationItems.Any() ? DeviceResult.Success : DeviceResult.NoData,
                        deviceInformationItems.Any() ? deviceInformationItems.AsEnumerable() : null
                    );
                }
                else
                {
                    return new DeviceOperationResult<IEnumerable<DeviceInformationItem>>(connection.OperationResult.DeviceResult);
                }
            }
        }

        /// <summary>
        /// Registration is tested by creating the wrapper's COM host. If that fails, the control
        /// and wrapper libraries in the application's Include folder are registered, and the result
        /// of a second creation attempt is returned.
        /// </summary>
        public override bool InstallComponents()
        {
            object createCOMObject()
            {
                return new NewMD60Wrapper::NewMD60Wrapper.Host();
            }

            if (COM.IsRegistered(createCOMObject))
            {
                return true;
            }

            COM.RegSvr32(new[] { Dir.GetFullPathInAppFolder("Include").Append("SBXPC.ocx"), Dir.GetFullPathInAppFolder("Include").Append("SBXWrapper.dll") });
            return COM.IsRegistered(createCOMObject);
        }

        /// <summary>
        /// The work runs on a pool thread and the caller blocks until it finishes. The result
        /// starts as failure and becomes Success only when reading the admin users and every
        /// deletion succeed; &amp;= keeps deleting the remaining admins after one fails. The
        /// connection uses the plain Connect, without the password check.
        /// </summary>
        public DeviceOperationResult RemoveAdmin(bool force)
        {
            var result = new DeviceOperationResult(false);
            Task.Run(() =>
                {
                    using (var connection = new DeviceConnection(this, Connect, Disconnect))
                    {
                        if (connection.OperationResult.IsSuccess)
                        {
                            var users = GetUsers(GetUsersFlags.GetAdminUsersOnly);
                            bool isSuccess = users.IsSuccess;
                            if (users.IsSuccess)
                            {
                                foreach (var user in users.Value)
                                {
                                    isSuccess &= SBXPC.DeleteEnrollData(MachineNumber, user.EnrollNumber, MachineNumber, 12);
                                }
                            }

                            if (isSuccess)
                            {
                                result = DeviceOperationResult.Success;
                            }
                        }
                        else
                        {
                            result = new DeviceOperationResult<IEnumerable<EmployeeDeviceOperationResultItem>>(connection.OperationResult.DeviceResult);
                        }
                    }
                })
                .Wait();

            return result;
        }

        /// <summary>
        /// For every user already on the terminal, the name of the employee with the same number is
        /// written after removing diacritics and cutting it to ten characters. Terminal users with
        /// no matching employee get a single space as their name. Per-user outcomes go into the
        /// items, while the overall result is Success whenever the user list was read.
        /// SingleOrDefault throws if two employees share a number.
        /// </summary>
        public DeviceOperationResult<IEnumerable<EmployeeDeviceOperationResultItem>> SetEmployeeIdentities(IEnumerable<DeviceEmployee> employees)
        {
            using (var connection = new DeviceConnection(this, ConnectWithPassword, Disconnect))
            {
                if (connection.OperationResult.IsSuccess)
                {
                    var users = GetUsers(GetUsersFlags.Default);
                    if (users.IsSuccess)
                    {
                        var results = new List<EmployeeDeviceOperationResultItem>();
                        foreach (var user in users.Value)
                        {
                            string name = employees.SingleOrDefault(o => o.Number == user.EnrollNumber)?.Name.RemoveDiacritics().Left(10) ?? " ";
                            bool isSuccess = SBXPC.SetUserName1(MachineNumber, user.EnrollNumber, ref name);
                            results.Add(new EmployeeDeviceOperationResultItem(user.EnrollNumber, isSuccess));
                        }

                        return new DeviceOperationResult<IEnumerable<EmployeeDeviceOperationResultItem>>(DeviceResult.Success, results);
                    }
                    else
                    {
                        return new DeviceOperationResult<IEnumerable<EmployeeDeviceOperationResultItem>>(users.DeviceResult);
                    }
                }
                else
                {
                    return new DeviceOperationResult<IEnumerable<EmployeeDeviceOperationResultItem>>(connection.OperationResult.DeviceResult);
                }
            }
        }

        [Models(Model.EY360)]
        public DeviceOperationResult<IEnumerable<EmployeeDeviceOperationResultItem>> SetEmployees(DeviceEmployees sourceEmployees)
        {
            // Null input is rejected before any connection is opened, so no link is created for
            // it.
            if (sourceEmployees == null)
            {
                throw new ArgumentNullException(nameof(sourceEmployees));
            }

            using (var connection = new DeviceConnection(this, ConnectWithPassword, Disconnect))
            {
                if (connection.OperationResult.IsSuccess)
                {
                    var users = GetUsers(GetUsersFlags.Default);
                    if (users.IsSuccess)
                    {
                        var results = new List<EmployeeDeviceOperationResultItem>();
                        // The existing terminal users are needed only to look up privileges for
                        // TargetDeviceKeep employees.
                        var targetUsers = users.Value ?? Enumerable.Empty<User>();
                        // isUserChanged is reset per employee, and earlier results are merged back
                        // after each one is reported, so the overall result is Success if any
                        // single write succeeded.
                        bool isUserChanged = false;
                        
                        foreach (var sourceEmployee in sourceEmployees)
                        {
                            var wasAnyUserChanged = isUserChanged;
                            isUserChanged = false;
                            {
                                var machinePrivilege = 0;
                                // TargetDeviceKeep keeps the privilege the terminal already has
                                // for this number, or 0 for a number not yet on it. GetUsers skips
                                // repeated enroll numbers, so SingleOrDefault finds at most one
                                // match.
                                if (sourceEmployee.UserAdminLevel == UserAdminLevel.TargetDeviceKeep)
                                {
                                    machinePrivilege = targetUsers.SingleOrDefault(o => o.EnrollNumber == sourceEmployee.Number)?.MachinePrivilege ?? 0;
                                }
                                else
                                {
                                    // Administrator is written as 1 and SuperUser as 2; every
                                    // other level is written as 0.
                                    machinePrivilege = FlowControl.Switch
                                    (
                                        sourceEmployee.UserAdminLevel, 0,
                                        (UserAdminLevel.Administrator, 1), (UserAdminLevel.SuperUser, 2)
                                    );
                                }

                                // A password that doesn't convert to an Int32 leaves 0. For
                                // example, "4321" gives 4321 and "43a1" gives 0.
                                var password = 0;
                                if (sourceEmployee.Password != null)
                                {
                                    Tryer.Try(() => { password = Convert.ToInt32(sourceEmployee.Password, CultureInfo.InvariantCulture); });
                                }

                                // All ten slots are written on every call. A missing fingerprint,
                                // or one whose length isn't a multiple of 8, is sent as an empty
                                // array. Otherwise every 8 hex characters become one Int32,
                                // reversing the X8 formatting in GetUsers: "0000001AFFFFFFFF"
                                // gives [26, -1].
                                for (int fingerIndex = 0; fingerIndex < 10; fingerIndex++)
                                {
                                    string fingerprint = (string)sourceEmployee.GetFingerprint(fingerIndex);
                                    var ints = new List<int>();
                                    if (!fingerprint.IsEmptyOrNull() && (fingerprint.Length % 8) == 0)
                                    {
                                        for (int i = 0; i < fingerprint.Length; i += 8)
                                        {
                                            ints.Add(Convert.ToInt32(fingerprint.SafeSubstring(i, 8), 16));
                                        }
                                    }
                                    var intArray = ints.ToArray();
                                    // The array stays pinned for the duration of the control call
                                    // and is released right after it.
                                    var gch = GCHandle.Alloc(intArray, GCHandleType.Pinned);
                                    // VariantWrapper makes the interop layer pass the array as a
                                    // VARIANT by reference, the form the enroll-data parameter
                                    // takes.
                                    object variantEnrollData = new VariantWrapper(intArray);

                                    // |= marks the employee as changed if any single slot write
                                    // succeeds.
                                    isUserChanged |= SBXPC.SetEnrollData(MachineNumber, sourceEmployee.Number, MachineNumber, fingerIndex, machinePrivilege, ref variantEnrollData, password);
                                    gch.Free();
                                }

                                int value = 0;
                                // Slot 10 carries the password in the last argument, the same slot
                                // GetUsers reads the password from.
                                isUserChanged |= SBXPC.SetEnrollData1(MachineNumber, sourceEmployee.Number, 10, machinePrivilege, ref value, password);

                                int card = 0;
                                if (sourceEmployee.Card != null)
                                {
                                    Tryer.Try(() => { card = Convert.ToInt32(sourceEmployee.Card, CultureInfo.InvariantCulture); });
                                }
                                value = 0;
                                // Slot 11 carries the card number in the password argument,
                                // matching GetUsers, which reads the card from the password output
                                // of slot 11.
                                isUserChanged |= SBXPC.SetEnrollData1(MachineNumber, sourceEmployee.Number, 11, machinePrivilege, ref value, card);
                            }

                            // The name is written as given, without the diacritic removal and
                            // ten-character cut that SetEmployeeIdentities applies.
                            if (!sourceEmployee.Name.IsEmptyOrNull())
                            {
                                string name = sourceEmployee.Name;
                                isUserChanged |= SBXPC.SetUserName1(MachineNumber, sourceEmployee.Number, ref name);
                            }
                            // Example: employee 5 gets no successful write and employee 6 gets
                            // one, so the items are (5, false) and (6, true), and the overall
                            // result is Success.
                            results.Add(new EmployeeDeviceOperationResultItem(sourceEmployee.Number, isUserChanged));
                            isUserChanged |= wasAnyUserChanged;
                        }

                        // With an empty sourceEmployees, isUserChanged stays false, so the result
                        // is NotAllDataTransferred unless the user read reported NoData.
                        return new DeviceOperationResult<IEnumerable<EmployeeDeviceOperationResultItem>>
                        (
                            isUserChanged || (users.DeviceResult == DeviceResult.NoData) ? DeviceResult.Success : DeviceResult.NotAllDataTransferred,
                            results
                        );
                    }
                    else
                    {
                        return new DeviceOperationResult<IEnumerable<EmployeeDeviceOperationResultItem>>(users.DeviceResult);
                    }
                }
                else
                {
                    return new DeviceOperationResult<IEnumerable<EmployeeDeviceOperationResultItem>>(connection.OperationResult.DeviceResult);
                }
            }
        }

        public DeviceOperationResult SetTime(DateTime time)
        {
            // Uses the password-checked connection, like the other write operations.
            using (var connection = new DeviceConnection(this, ConnectWithPassword, Disconnect))
            {
                if (connection.OperationResult.IsSuccess)
                {
                    return new DeviceOperationResult(ExecuteAndGetLastError(() => SBXPC.SetDeviceTime(MachineNumber)));
                }
                else
                {
                    return connection.OperationResult;
                }
            }
        }

        private DeviceOperationResult Connect()
        {
            // Any existing Host is released first, so connecting twice on the same instance never
            // leaves a stale COM object behind.
            Disconnect();

            try
            {
                Host = new SBXWrapper::SBXWrapper.Host();
            }
            catch (Exception ex)
            {
                // A failure to create the COM host is logged and rethrown rather than converted
                // into a DeviceResult.
                FileLogger.Append(ex);
                throw;
            }

            // A PCInterface other than USBCable or Network leaves Error, which falls into the
            // Disconnect branch below.
            DeviceResult deviceResult = DeviceResult.Error;
            if (PCInterface == PCInterface.USBCable)
            {
                deviceResult = SBXPC.ConnectSerial(MachineNumber, 0, 0) ? DeviceResult.Success : DeviceResult.ConnectionFailed;
            }
            else if (PCInterface == PCInterface.Network)
            {
                // The address is copied into a local string because the control takes it by
                // reference.
                string ipAddress = NetworkIPAddress.ToString();
                deviceResult = SBXPC.ConnectTcpip(MachineNumber, ref ipAddress, NetworkPort, 0) ? DeviceResult.Success : DeviceResult.ConnectionFailed;
            }

            if (deviceResult == DeviceResult.Success)
            {
                // The terminal stays disabled for the whole connection; Disconnect re-enables it
                // before closing the link.
                EnableDevice(false);
            }
            else
            {
                Disconnect();
            }

            return new DeviceOperationResult(deviceResult);
        }

        /// <summary>
        /// Connects and then requires Password to match at least one admin's stored password.
        /// Access is granted when no admin has a stored password at all. Example: admins with
        /// passwords 1234 and none, and Password "1234", gives Success; Password "99" gives
        /// WrongAdminPassword. On any failure the link is closed before returning, so callers never
        /// receive an open but unauthorized connection.
        /// </summary>
        private DeviceOperationResult ConnectWithPassword()
        {
            var result = Connect();
            if (result.IsSuccess)
            {
                var users = GetUsers(GetUsersFlags.GetAdminUsersOnly);
                if (users.IsSuccess)
                {
                    if (!int.TryParse(Password, NumberStyles.Integer, CultureInfo.InvariantCulture, out int password))
                    {
                        password = int.MinValue;
                    }

                    // Password is set only for admins whose slot-10 read succeeded, so admins
                    // whose read failed do not take part in the check.
                    var passwordProtectedUsers = users.Value.Where(o => o.Password != null);
                    if (!passwordProtectedUsers.Any() || passwordProtectedUsers.Any(o => o.Password.Value == password))
                    {
                        result = new DeviceOperationResult(DeviceResult.Success);
                    }
                    else
                    {
                        result = new DeviceOperationResult(DeviceResult.WrongAdminPassword);
                    }
                }
                else
                {
                    result = users;
                }

                if (!result.IsSuccess)
                {
                    Disconnect();
                }
            }

            return result;
        }

        /// <summary>
        /// Does nothing when Host is null, so the repeated calls from Connect and the failure paths
        /// are harmless, and it always reports Success. The terminal is re-enabled before the link
        /// closes because the control calls need an open link.
        /// </summary>
        private DeviceOperationResult Disconnect()
        {
            if (Host != null)
            {
                EnableDevice(true);

                SBXPC.CloseCommPort();
                SBXPC.Disconnect();
                
                if (Marshal.IsComObject(Host)) Marshal.ReleaseComObject(Host);
                Host = null;
            }

            return DeviceOperationResult.Success;
        }

        /// <summary>
        /// Convert.ToByte maps true to 1 and false to 0.
        /// </summary>
        private void EnableDevice(bool enable) => SBXPC.EnableDevice(MachineNumber, Convert.ToByte(enable));

        /// <summary>
        /// Runs the control call and returns Success if it returned true. Otherwise the control's
        /// last error code selects the failure: 1 ConnectionFailed, 2 WriteError, 3 ReadError, 4
        /// InvalidParameter, anything else Error. For example, false with code 3 gives ReadError.
        /// </summary>
        private DeviceResult ExecuteAndGetLastError(Func<bool> func)
        {
            bool isSuccess = func.Invoke();

            if (isSuccess == false)
            {
                int errorCode = 0;
                // Comparing with true also covers a null SBXPC, where the null-conditional call
                // yields null and the method falls through to the generic Error below.
                if (SBXPC?.GetLastError(ref errorCode) == true)
                {
                    switch (errorCode)
                    {
                        case 0:
                            // A failed call whose error code reports 0 is still a failure.
                            return DeviceResult.Error;

                        case 1:
                            return DeviceResult.ConnectionFailed;

                        case 2:
                            return DeviceResult.WriteError;

                        case 3:
                            return DeviceResult.ReadError;

                        case 4:
                            return DeviceResult.InvalidParameter;

                        default:
                            return DeviceResult.Error;
                    }
                }
            }

            // Reached only when there is no error code to map, because GetLastError failed or
            // there was no host.
            if (isSuccess == false)
            {
                return DeviceResult.Error;
            }
            else
            {
                return DeviceResult.Success;
            }
        }

        /// <summary>
        /// Loads the user list into the control with ReadAllUserID, then walks it with GetAllUserID
        /// until a call returns false. That final failure ends the walk and is not reported, so
        /// once the list loads the result is always Success with a possibly empty list. A repeated
        /// enroll number is skipped, so each User is unique by EnrollNumber.
        /// </summary>
        private DeviceOperationResult<IEnumerable<User>> GetUsers(GetUsersFlags flags)
        {
            int eMachineNumber = 0, enable = 0, machinePrivilege = 0, password = 0;
            object enrollData = null;

            // The lambda writes its results into the captured locals; callers read password or
            // enrollData immediately after each call, before the next call resets them.
            Func<int, int, bool> getEnrollData = (enrollNumber, backupNumber) =>
            {
                // eMachineNumber, enable, machinePrivilege, password are reset for every attempt because SDK may return true for
                // wrong fingerprint indicies without touching these variables.
                eMachineNumber = enable = machinePrivilege = password = 0;
                enrollData = null;
                return SBXPC.GetEnrollData(MachineNumber, enrollNumber, eMachineNumber, backupNumber, ref machinePrivilege, ref enrollData, ref password);
            };

            var result = ExecuteAndGetLastError(() => SBXPC.ReadAllUserID(MachineNumber));
            if (result != DeviceResult.Success)
            {
                return new DeviceOperationResult<IEnumerable<User>>(result);
            }

            var users = new List<User>();
            while (result == DeviceResult.Success)
            {
                int enrollNumber = 0, backupNumber = 0;
                eMachineNumber = enable = machinePrivilege = password = 0;

                result = ExecuteAndGetLastError(() => SBXPC.GetAllUserID(MachineNumber, ref enrollNumber, ref eMachineNumber, ref backupNumber, ref machinePrivilege, ref enable));
                if ((result == DeviceResult.Success) && !users.Any(o => o.EnrollNumber == enrollNumber))
                {
                    // With GetAdminUsersOnly, users with privilege 0 are left out completely, and
                    // none of their enroll data is read.
                    if (!flags.HasFlag(GetUsersFlags.GetAdminUsersOnly) || (machinePrivilege != 0))
                    {
                        var user = new User(enrollNumber, machinePrivilege, enable);
                        users.Add(user);
                        // Slot 10 is the password slot; any successful read sets Password, even to
                        // 0, which ConnectWithPassword then treats as a protected admin.
                        if (getEnrollData(enrollNumber, 10))
                        {
                            user.Password = password;
                        }

                        if (flags.HasFlag(GetUsersFlags.GetFullEnrollData))
                        {
                            enrollData = null;
                            // The name arrives in the shared enrollData object and is cast to
                            // string.
                            if (SBXPC.GetUserName(0, MachineNumber, enrollNumber, MachineNumber, ref enrollData))
                            {
                                user.Name = (string)enrollData;
                            }

                            // Each of slots 0 to 9 that reads successfully is stored as the
                            // concatenated 8-digit uppercase hex of its integers; [26, -1] becomes
                            // "0000001AFFFFFFFF", the format SetEmployees parses back.
                            for (int i = 0; i < 10; i++)
                            {
                                if (getEnrollData(enrollNumber, i))
                                {
                                    user.Fingerprints[i] = string.Join
                                    (
                                        string.Empty,
                                        from o in (int[])enrollData
                                        select o.ToString("X8", CultureInfo.InvariantCulture)
                                    );
                                }
                            }

                            // For slot 11, the card number comes back through the password output.
                            if (getEnrollData(enrollNumber, 11))
                            {
                                user.Card = password;
                            }
                        }
                    }
                }
            }

            return new DeviceOperationResult<IEnumerable<User>>(DeviceResult.Success, users.AsEnumerable());
        }

        /// <summary>
        /// Snapshot of one terminal user built by GetUsers. Card, Password, Name and each
        /// Fingerprints entry stay null when their slot was not read or the read failed, and
        /// Fingerprints always has ten entries, indexed by slot.
        /// </summary>
        private class User
        {
            internal int? Card;
            internal int Enable;
            internal int EnrollNumber;
            internal string[] Fingerprints;
            internal int MachinePrivilege;
            internal string Name;
            internal int? Password;

            public User(int enrollNumber, int machinePrivilege, int enable)
            {
                Enable = enable;
                EnrollNumber = enrollNumber;
                Fingerprints = new string[10];
                MachinePrivilege = machinePrivilege;
            }
        }

        /// <summary>
        /// Bit flags that can be combined. Default reads the enroll number, privilege, enable state
        /// and password only; GetAdminUsersOnly drops privilege-0 users, and GetFullEnrollData also
        /// reads the name, fingerprints and card.
        /// </summary>
        private enum GetUsersFlags
        {
            Default = 0,
            GetAdminUsersOnly = 1 << 0,
            GetFullEnrollData = 1 << 1,
        }
    }
}
