/*
 * Drives an FKAttend-family time clock through the static FKAttend native wrapper. It reads
 * punches, users and device facts, writes employees, names, pictures and the clock, and deletes
 * data or administrator rights. Each public device operation opens a DeviceConnection, passing
 * Connect or ConnectWithPassword and Disconnect as delegates. All native calls share the
 * ConnectionHandle field, which Connect sets and Disconnect zeroes; because Connect closes any
 * open handle first, an operation that calls another connecting operation works through that same
 * field. Enrolment data travels as per-user slots identified by backup numbers: GetUsers turns the
 * device's row-by-row enumeration into User objects, and PutEnrollData writes one slot at a time.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core.SATC
{
	/// <summary>
	/// Subclasses fix EncryptionMethod; a subclass that also implements IEmployeePictureIdentifier
	/// makes SetEmployeeIdentities upload pictures as well.
	/// </summary>
	public abstract class FKAttendFullFeaturedDevice : Device,
		IAdminRemover,
		IEmployeeIdentifier,
		IEmployeeSharer,
		IEventsDeleter,
		IIdentifiable,
		IInformationProvider,
		INetworkInterfaceable,
		IPCInterfaceable,
		IPasswordProtected,
		ITimeSetter,
		IUSBInterfaceable,
		IUserDeleter
	{
		/// <summary>
		/// Machine privilege values as reported by FK_GetAllUserID and sent with every enrolment
		/// write: 0 user, 1 administrator, 2 super user.
		/// </summary>
		private const int ADMIN_MACHINE_PRIVILEGE = 1;
		/// <summary>
		/// Backup numbers name a user's enrolment slots: 0 to 9 fingerprints, 10 password, 11 card,
		/// 12 face, 50 picture.
		/// </summary>
		private const int BACKUP_NUMBER_FACE = 12;
		private const int BACKUP_NUMBER_FINGER_END = 9;
		private const int BACKUP_NUMBER_FINGER_START = 0;
		private const int BACKUP_NUMBER_PASS = 10;
		private const int BACKUP_NUMBER_PASS_CARD = 11;
		private const int BACKUP_NUMBER_PICTURE = 50;
		/// <summary>
		/// Read buffers use the larger of these two sizes, 20080 bytes, so one size serves every
		/// slot.
		/// </summary>
		private const int FACE_DATA_SIZE = 20080;
		private const int FINGERPRINT_DATA_SIZE = 1680;
		private const int PASSWORD_DATA_SIZE = 40;
		/// <summary>
		/// Native codes the methods test directly; all other codes are only translated through the
		/// lookup table.
		/// </summary>
		private const int RESULT_ALREADY_EXIST = -12;
		private const int RESULT_NO_DATA = -8;
		private const int RESULT_READ_FAIL = -4;
		private const int RESULT_SUCCESS = 1;
		private const int SUPER_USER_MACHINE_PRIVILEGE = 2;
		private const int USER_MACHINE_PRIVILEGE = 0;
		/// <summary>
		/// A black 120 by 160 JPEG, built once in the static constructor and sent when an employee
		/// has no usable picture.
		/// </summary>
		private static readonly byte[] BlankPicture;
		private static readonly IDictionary<int, DeviceResult> DLLResultDeviceResultDictionary;
		/// <summary>
		/// Handle of the open native session, 0 when closed; overlapping operations on one instance
		/// would share and overwrite it.
		/// </summary>
		private int ConnectionHandle;

		static FKAttendFullFeaturedDevice()
		{
			// Both -11 and -14 map to NoSpaceAvailable; codes absent here, such as -13, become
			// Error in DLLResultToDeviceResult.
			DLLResultDeviceResultDictionary = new Dictionary<int, DeviceResult>
			{
				{ 1, DeviceResult.Success },
				{ 0, DeviceResult.NotSupported },
				{ -2, DeviceResult.ConnectionFailed },
				{ -3, DeviceResult.WriteError },
				{ -4, DeviceResult.ReadError },
				{ -5, DeviceResult.InvalidParameter },
				{ -6, DeviceResult.CommandFailed },
				{ -7, DeviceResult.UnexpectedEndOfData },
				{ -8, DeviceResult.NoData },
				{ -9, DeviceResult.MemoryError },
				{ -10, DeviceResult.LicenseError },
				{ -11, DeviceResult.NoSpaceAvailable },
				{ -14, DeviceResult.NoSpaceAvailable },
				{ -12, DeviceResult.UserAlreadyExists },
				{ -15, DeviceResult.VersionMismatch }
			};

			using (MemoryStream memoryStream = new MemoryStream())
			using (Image image = new Bitmap(TargetPictureSize.Width, TargetPictureSize.Height))
			{
				using (Graphics testGraphics = Graphics.FromImage(image))
					testGraphics.FillRectangle(Brushes.Black, 0, 0, image.Width, image.Height);

				image.Save(memoryStream, ImageFormat.Jpeg);
				BlankPicture = memoryStream.ToArray();
			}
		}

		public static DeviceResult DLLResultToDeviceResult(int dllResult) =>
			DLLResultDeviceResultDictionary.TryGetValue(dllResult, out DeviceResult deviceResult) ?
				deviceResult :
				DeviceResult.Error;

		/// <summary>
		/// Chooses the record format for password and card slots: New reads and writes them as
		/// encrypted hex byte strings, Old as plain decimal text.
		/// </summary>
		internal abstract EnumFKAttendFullFeaturedDeviceEncryptionMethod EncryptionMethod { get; }

		/// <summary>
		/// Connect parses this as an unsigned decimal machine number and uses 0 when the text is
		/// not digits only. DefaultValue is metadata and does not set the property.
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
		/// ConnectWithPassword compares this with the administrators' numeric passwords written as
		/// invariant decimal text.
		/// </summary>
		[DefaultValue("")]
		[NetworkInterfaceOptional]
		[USBInterfaceOptional]
		public string Password { get; set; }

		public PCInterface PCInterface { get; set; }

		/// <summary>
		/// Hex text of BlankPicture: one unpadded lowercase value per byte, separated by spaces.
		/// For example, bytes 0x0A 0xFF give "a ff", and PutEnrollData's hex parsing turns that
		/// back into the same bytes.
		/// </summary>
		private static string BlankPictureString =>
			string.Join(" ", BlankPicture
				.Select(o => o.ToString("x0", CultureInfo.InvariantCulture)))
				.TrimEnd();

		private static Size TargetPictureSize => new Size(120, 160);

		/// <summary>
		/// The license value passed to both connect calls, chosen by model.
		/// </summary>
		private int FKLicense => Model == Model.MD60 ? 1262 : 1263;

		/// <summary>
		/// Reads punches from an exported text file, not from the device. Each line must end in ten
		/// date characters, spaces and eight time characters, and the third run of digits is the
		/// number passed to DeviceEvents.Add. A file that cannot be read falls back to no matches
		/// and gives an empty result.
		/// </summary>
		public static DeviceEvents GetEventsInFile(string path)
		{
			DeviceEvents deviceEvents = new DeviceEvents();
			Regex parser = new Regex(@"^(\d+[\t ]+\d+[\t ]+)(\d+)(.*?)([\d\/]{10} +[\d:]{8})$");
			Match[] matches =
				Tryer.Try(() => File.ReadAllLines(path).Select(o => parser.Match(o)).Where(o => o.Success), Enumerable.Empty<Match>())
					.ToArray();
			DateTimeParser dateTimeParser = new DateTimeParser(matches.Select(o => o.Groups[4].Value), "yyyy/MM/dd  HH:mm:ss");

			// Lines whose number overflows int, or whose timestamp the parser rejects, are dropped
			// silently.
			foreach (Match match in matches)
				if (Int32.TryParse(match.Groups[2].Value, out int year) && dateTimeParser.TryParse(match.Groups[4].Value, out DateTime dateTime))
					deviceEvents.Add(year, dateTime);

			return deviceEvents;
		}

		/// <summary>
		/// Clears the management log first and ignores its result; only the result of clearing the
		/// general punch log is reported.
		/// </summary>
		public DeviceOperationResult DeleteEvents()
		{
			using (DeviceConnection connection = new DeviceConnection(this, ConnectWithPassword, Disconnect))
				if (connection.OperationResult.IsSuccess)
				{
					FKAttend.FK_EmptySuperLogData(ConnectionHandle);
					return new DeviceOperationResult(DLLResultToDeviceResult(FKAttend.FK_EmptyGeneralLogData(ConnectionHandle)));
				}
				else
					return connection.OperationResult;
		}

		public DeviceOperationResult<DeviceEmployees> GetEmployees()
		{
			// GetUsers opens its own connection and reads the contents of every slot of every
			// user.
			DeviceOperationResult<IEnumerable<User>> deviceOperationResult = GetUsers(GetUsersFlags.GetFullEnrollData);
			DeviceEmployees employees = new DeviceEmployees(1, Model);

			if (deviceOperationResult.IsSuccess)
			{
				foreach (User user in deviceOperationResult.Value)
				{
					DeviceEmployee employee = new DeviceEmployee
					{
						Card = user.Card,
						EncryptedCard = user.EncryptedCard,
						EncryptedPassword = user.EncryptedPassword,
						Face = user.Face,
						Name = user.Name,
						Number = user.EnrollNumber,
						Password = user.Password,
						Picture = user.Picture,
						UserAdminLevel = MachinePrivilegeToUserAdminLevel(user.MachinePrivilege)
					};
					// Fingerprints are packed into consecutive indexes: if slots 0, 3 and 7 hold
					// data, they become fingerprints 0, 1 and 2.
					int backupNumber = 0;

					for (int i = 0; i < user.Fingerprints.Length; i++)
						if (user.Fingerprints[i] != null)
							employee.SetFingerprint(backupNumber++, user.Fingerprints[i]);

					employees.Add(employee);
				}

				return new DeviceOperationResult<DeviceEmployees>(DeviceResult.Success, employees);
			}
			else
				return new DeviceOperationResult<DeviceEmployees>(deviceOperationResult.DeviceResult);
		}

		/// <summary>
		/// Makes up to three attempts. An attempt succeeds only when the number of punches read
		/// equals the device's all-records count (status 8); otherwise the partial list is kept as
		/// RecordCountMismatch and the read repeats. After three failed attempts the last failure
		/// is returned.
		/// </summary>
		public DeviceOperationResult<DeviceEvents> GetEvents()
		{
			DeviceEvents events = new DeviceEvents();
			DeviceOperationResult<DeviceEvents> result = null;
			int retryCount = 0;
			
			using (DeviceConnection connection = new DeviceConnection(this, ConnectWithPassword, Disconnect))
				if (connection.OperationResult.IsSuccess)
					do
					{
						int dllResult;

						retryCount++;
						int recordCount = 0;
						dllResult = FKAttend.FK_GetDeviceStatus(ConnectionHandle, 8, ref recordCount);

						if (dllResult != RESULT_SUCCESS)
							result = new DeviceOperationResult<DeviceEvents>(DLLResultToDeviceResult(dllResult));
						else
						{
							// Cleared on each attempt so a retry does not add the punches again on
							// top of an earlier partial read.
							events.Clear();
							dllResult = FKAttend.FK_LoadGeneralLogData(ConnectionHandle, 0);
							// No data is not a failure: the loop below then reads nothing, and a
							// device count of 0 gives Success with an empty list.
							if (dllResult != RESULT_SUCCESS && dllResult != RESULT_NO_DATA)
								result = new DeviceOperationResult<DeviceEvents>(DLLResultToDeviceResult(dllResult));
							else
							{
								int enrollNumber = 0;
								int verifyMode = 0;
								int inOutMode = 0;
								DateTime dateTime = default;

								while (dllResult == RESULT_SUCCESS)
								{
									dllResult = FKAttend.FK_GetGeneralLogData(ConnectionHandle, ref enrollNumber, ref verifyMode, ref inOutMode, ref dateTime);
									if (dllResult == RESULT_SUCCESS)
										events.Add(enrollNumber, dateTime);
								}

								if (recordCount == events.Count)
									return new DeviceOperationResult<DeviceEvents>(DeviceResult.Success, events);
								else
									result = new DeviceOperationResult<DeviceEvents>(DeviceResult.RecordCountMismatch, events);
							}
						}
					} while (retryCount < 3);
				else
					result = new DeviceOperationResult<DeviceEvents>(connection.OperationResult.DeviceResult);

			return result;
		}

		/// <summary>
		/// Uses Connect rather than ConnectWithPassword, so no admin password is needed. Every read
		/// is attempted and failed ones are skipped. The call succeeds if at least one item was
		/// read; otherwise it reports ReadError with no value.
		/// </summary>
		public DeviceOperationResult<IEnumerable<DeviceInformationItem>> GetInformation()
		{
			int dllResult;
			List<DeviceInformationItem> deviceInformationItems = new List<DeviceInformationItem>();

			// Reads the captured dllResult, so each native call must assign dllResult immediately
			// before its addIfSuccess.
			void addIfSuccess(InformationKind informationKind, object value)
			{
				if (dllResult == RESULT_SUCCESS)
					deviceInformationItems.Add(new DeviceInformationItem(informationKind, value));
			}

			using (DeviceConnection connection = new DeviceConnection(this, Connect, Disconnect))
				if (connection.OperationResult.IsSuccess)
				{
					DateTime deviceTime = default;
					dllResult = FKAttend.FK_GetDeviceTime(ConnectionHandle, ref deviceTime);
					addIfSuccess(InformationKind.DateTime, deviceTime);

					// iValue is reused across reads; a failed read may leave a stale value, but
					// addIfSuccess discards it.
					int iValue = 0;
					dllResult = FKAttend.FK_GetDeviceStatus(ConnectionHandle, 1, ref iValue);
					addIfSuccess(InformationKind.AdministratorCount, iValue);

					dllResult = FKAttend.FK_GetDeviceStatus(ConnectionHandle, 2, ref iValue);
					addIfSuccess(InformationKind.UserCount, iValue);

					dllResult = FKAttend.FK_GetDeviceStatus(ConnectionHandle, 3, ref iValue);
					addIfSuccess(InformationKind.FingerprintCount, iValue);

					dllResult = FKAttend.FK_GetDeviceStatus(ConnectionHandle, 4, ref iValue);
					addIfSuccess(InformationKind.PasswordCount, iValue);

					dllResult = FKAttend.FK_GetDeviceStatus(ConnectionHandle, 6, ref iValue);
					addIfSuccess(InformationKind.RecentEventCount, iValue);

					dllResult = FKAttend.FK_GetDeviceStatus(ConnectionHandle, 8, ref iValue);
					addIfSuccess(InformationKind.AllRecordCount, iValue);

					dllResult = FKAttend.FK_GetDeviceStatus(ConnectionHandle, 9, ref iValue);
					addIfSuccess(InformationKind.CardCount, iValue);

					dllResult = FKAttend.FK_GetDeviceInfo(ConnectionHandle, 1, ref iValue);
					addIfSuccess(InformationKind.MaxAdministratorCount, iValue);

					dllResult = FKAttend.FK_GetDeviceInfo(ConnectionHandle, 2, ref iValue);
					addIfSuccess(InformationKind.Identifier, iValue);

					dllResult = FKAttend.FK_GetDeviceInfo(ConnectionHandle, 4, ref iValue);
					addIfSuccess(InformationKind.PowerOffMinutes, iValue);

					dllResult = FKAttend.FK_GetDeviceInfo(ConnectionHandle, 8, ref iValue);
					addIfSuccess(InformationKind.VerifyInterval, iValue);

					dllResult = FKAttend.FK_GetDeviceInfo(ConnectionHandle, 24, ref iValue);
					addIfSuccess(InformationKind.FKMatchMode, iValue);

					dllResult = FKAttend.FK_GetDeviceVersion(ConnectionHandle, ref iValue);
					addIfSuccess(InformationKind.Version, iValue);

					return new DeviceOperationResult<IEnumerable<DeviceInformationItem>>(
						DLLResultToDeviceResult(deviceInformationItems.Any() ? RESULT_SUCCESS : RESULT_READ_FAIL),
						deviceInformationItems.Any() ? deviceInformationItems.AsEnumerable() : null);
				}
				else
					return new DeviceOperationResult<IEnumerable<DeviceInformationItem>>(connection.OperationResult.DeviceResult);
		}

		/// <summary>
		/// Returns true at once if the COM host can already be created. Otherwise it registers the
		/// control and its wrapper from the Include folder and reports whether creation works now.
		/// </summary>
		public override bool InstallComponents()
		{
			object createCOMObject() => new RealSvrOcxTcpWrapper.Host();

			if (COM.IsRegistered(createCOMObject))
				return true;

			COM.RegSvr32(new[] { Dir.GetFullPathInAppFolder("Include").Append(@"RealSvrOcxTcp.ocx"), Dir.GetFullPathInAppFolder("Include").Append(@"RealSvrOcxTcpWrapper.dll") });

			return COM.IsRegistered(createCOMObject);
		}

		/// <summary>
		/// With force, every administrator is deleted outright. Without it, FK_BenumbAllManager
		/// demotes all managers and a re-read checks the outcome.
		/// </summary>
		public DeviceOperationResult RemoveAdmin(bool force)
		{
			using (DeviceConnection connection = new DeviceConnection(this, Connect, Disconnect))
				if (!connection.OperationResult.IsSuccess)
					return new DeviceOperationResult<IEnumerable<EmployeeDeviceOperationResultItem>>(connection.OperationResult.DeviceResult);
				else
				{
					if (force)
					{
						DeviceOperationResult<DeviceEmployees> getEmployeesResult = GetEmployees();

						if (!getEmployeesResult.IsSuccess)
							return getEmployeesResult;

						// Deleting backup numbers 0 to 15 removes every slot of the user, not just
						// the admin right. Failures of single deletes are ignored; the re-read
						// below decides the result.
						foreach (DeviceEmployee employee in getEmployeesResult.Value.GetAdministratorsOnly())
							for (int backupNumber = 0; backupNumber < 16; backupNumber++)
								FKAttend.FK_DeleteEnrollData(ConnectionHandle, employee.Number, backupNumber);

						// Succeeds only if a fresh read shows no administrators left; a failed
						// read counts as failure.
						getEmployeesResult = GetEmployees();

						return 
							getEmployeesResult.IsSuccess && !getEmployeesResult.Value.GetAdministratorsOnly().Any() ?
								new DeviceOperationResult(true) :
								new DeviceOperationResult(false);
					}
					else
					{
						DeviceOperationResult result = new DeviceOperationResult(DLLResultToDeviceResult(FKAttend.FK_BenumbAllManager(ConnectionHandle)));

						if (result.IsSuccess)
						{
							DeviceOperationResult<DeviceEmployees> getEmployeesResult = GetEmployees();

							// If someone still holds Administrator or SuperUser, the result
							// becomes CouldNotRemoveAdminUsers; a failed re-read leaves the
							// success in place.
							if (getEmployeesResult.IsSuccess)
								if (getEmployeesResult.Value.Any(o => o.UserAdminLevel == UserAdminLevel.SuperUser || o.UserAdminLevel == UserAdminLevel.Administrator))
									result = new DeviceOperationResult(DeviceResult.CouldNotRemoveAdminUsers);
						}
						
						return result;
					}
				}
		}
		
		/// <summary>
		/// Walks the users already on the device, not the given employees, so employees whose
		/// number is not enrolled are ignored. SingleOrDefault throws if two given employees share
		/// a number.
		/// </summary>
		public DeviceOperationResult<IEnumerable<EmployeeDeviceOperationResultItem>> SetEmployeeIdentities(IEnumerable<DeviceEmployee> employees)
		{
			List<EmployeeDeviceOperationResultItem> results = new List<EmployeeDeviceOperationResultItem>();

			using (DeviceConnection connection = new DeviceConnection(this, ConnectWithPassword, Disconnect))
				if (connection.OperationResult.IsSuccess)
				{
					DeviceOperationResult<IEnumerable<User>> getUsersResult = GetUsers(GetUsersFlags.Default);
					
					if (getUsersResult.IsSuccess)
					{
						foreach (User user in getUsersResult.Value)
						{
							DeviceEmployee employee = employees.SingleOrDefault(o => o.Number == user.EnrollNumber);
							// Names go through RemoveDiacritics and Left(10). A device user with
							// no matching employee still gets FK_SetUserName with a null name but
							// produces no result item.
							string name = employee?.Name.RemoveDiacritics().Left(10);
							int dllResult = FKAttend.FK_SetUserName(ConnectionHandle, user.EnrollNumber, name);

							if (!name.IsEmptyOrNull())
								results.Add(new EmployeeDeviceOperationResultItem(user.EnrollNumber, dllResult == RESULT_SUCCESS));

							// Without a matching employee, or when its Picture is not a Bitmap,
							// GetPictureBytes yields the blank picture, and that is what gets
							// uploaded.
							if (this is IEmployeePictureIdentifier)
							{
								byte[] pictureBytes = GetPictureBytes(employee);

								dllResult = FKAttend.FK_PutEnrollData(ConnectionHandle, user.EnrollNumber, BACKUP_NUMBER_PICTURE, user.MachinePrivilege, pictureBytes, 0);

								if (dllResult == RESULT_SUCCESS)
									FKAttend.FK_SaveEnrollData(ConnectionHandle);
							}
						}

						return new DeviceOperationResult<IEnumerable<EmployeeDeviceOperationResultItem>>(DeviceResult.Success, results);
					}
					else
						return new DeviceOperationResult<IEnumerable<EmployeeDeviceOperationResultItem>>(getUsersResult.DeviceResult);
				}
				else
					return new DeviceOperationResult<IEnumerable<EmployeeDeviceOperationResultItem>>(connection.OperationResult.DeviceResult);
		}

		/// <summary>
		/// Writes each source employee slot by slot and reports, per employee, whether any write
		/// succeeded.
		/// </summary>
		public virtual DeviceOperationResult<IEnumerable<EmployeeDeviceOperationResultItem>> SetEmployees(DeviceEmployees sourceEmployees)
		{
			if (sourceEmployees == null) throw new ArgumentNullException(nameof(sourceEmployees));

			List<EmployeeDeviceOperationResultItem> results = new List<EmployeeDeviceOperationResultItem>();

			using (DeviceConnection connection = new DeviceConnection(this, ConnectWithPassword, Disconnect))
				if (connection.OperationResult.IsSuccess)
				{
					DeviceOperationResult<IEnumerable<User>> result = GetUsers(GetUsersFlags.Default);

					// NoData from the user read is treated as an empty device rather than an
					// error.
					if (result.IsSuccess || result.DeviceResult == DeviceResult.NoData)
					{
						IEnumerable<User> existingUsers = result.Value ?? Enumerable.Empty<User>();
						bool resultHasChanged = false;

						foreach (DeviceEmployee sourceEmployee in sourceEmployees)
						{
							// resultHasChanged has two roles. It is cleared for each employee to
							// build that employee's item, then OR-ed with the running value so it
							// also tracks whether any employee changed. Example: A writes
							// something and B writes nothing, so the items are true and false, the
							// final flag is true, and the result is Success.
							bool previousHasChanged = resultHasChanged;
							resultHasChanged = false;
							// A plain User keeps whatever privilege the device already holds for
							// that number, so sending someone as User never demotes an existing
							// administrator. Numbers not yet on the device get 0.
							int machinePrivilege =
								sourceEmployee.UserAdminLevel == UserAdminLevel.User ?
									existingUsers.SingleOrDefault(o => o.EnrollNumber == sourceEmployee.Number)?.MachinePrivilege ?? UserAdminLevelToMachinePrivilege(UserAdminLevel.User) :
									UserAdminLevelToMachinePrivilege(sourceEmployee.UserAdminLevel);

							// Under New encryption the encrypted card text is written as bytes;
							// under Old the plain card number is written as decimal text.
							if (EncryptionMethod == EnumFKAttendFullFeaturedDeviceEncryptionMethod.New)
								resultHasChanged |= PutEnrollData(sourceEmployee.Number, BACKUP_NUMBER_PASS_CARD, machinePrivilege, sourceEmployee.EncryptedCard);
							else
								resultHasChanged |= PutEnrollData(sourceEmployee.Number, BACKUP_NUMBER_PASS_CARD, machinePrivilege, sourceEmployee.Card);

							// The encrypted password is sent in both modes. A null value is
							// skipped by PutEnrollData and counts as no change.
							resultHasChanged |= PutEnrollData(sourceEmployee.Number, BACKUP_NUMBER_PASS, machinePrivilege, sourceEmployee.EncryptedPassword);

							if (!sourceEmployee.Name.IsEmptyOrNull())
								resultHasChanged |= FKAttend.FK_SetUserName(ConnectionHandle, sourceEmployee.Number, sourceEmployee.Name) == RESULT_SUCCESS;

							// Writes fingerprint slots 0 to 9 by index as GetFingerprint returns
							// them; null slots are skipped.
							for (int backupNumber = BACKUP_NUMBER_FINGER_START; backupNumber <= BACKUP_NUMBER_FINGER_END; backupNumber++)
								resultHasChanged |= PutEnrollData(sourceEmployee.Number, backupNumber, machinePrivilege, sourceEmployee.GetFingerprint(backupNumber));
							
							// A missing picture is replaced by the blank black JPEG's hex text.
							resultHasChanged |= PutEnrollData(sourceEmployee.Number, BACKUP_NUMBER_PICTURE, machinePrivilege, sourceEmployee.Picture ?? BlankPictureString);
							
							if(sourceEmployee.Face != null)
								resultHasChanged |= PutEnrollData(sourceEmployee.Number, BACKUP_NUMBER_FACE, machinePrivilege, sourceEmployee.Face ?? BlankPictureString);
							
							results.Add(new EmployeeDeviceOperationResultItem(sourceEmployee.Number, resultHasChanged));
							resultHasChanged |= previousHasChanged;
						}

						// Overall Success when at least one write succeeded or the device had no
						// users; otherwise DataAlreadyPresentOnDevice, still with the per-employee
						// items.
						return new DeviceOperationResult<IEnumerable<EmployeeDeviceOperationResultItem>>(resultHasChanged || result.DeviceResult == DeviceResult.NoData ? DeviceResult.Success : DeviceResult.DataAlreadyPresentOnDevice, results);
					}
					else
						return new DeviceOperationResult<IEnumerable<EmployeeDeviceOperationResultItem>>(result.DeviceResult);
				}
				else
					return new DeviceOperationResult<IEnumerable<EmployeeDeviceOperationResultItem>>(connection.OperationResult.DeviceResult);
		}

		public DeviceOperationResult SetTime(DateTime time)
		{
			using (DeviceConnection connection = new DeviceConnection(this, ConnectWithPassword, Disconnect))
				if (connection.OperationResult.IsSuccess)
					return new DeviceOperationResult(DLLResultToDeviceResult(FKAttend.FK_SetDeviceTime(ConnectionHandle, time)));
				else
					return connection.OperationResult;
		}

		/// <summary>
		/// 1 gives Administrator, 2 SuperUser, and any other value User.
		/// </summary>
		private static UserAdminLevel MachinePrivilegeToUserAdminLevel(int machinePrivilege) =>
			machinePrivilege.Switch(
				UserAdminLevel.User,
				(ADMIN_MACHINE_PRIVILEGE, UserAdminLevel.Administrator),
				(SUPER_USER_MACHINE_PRIVILEGE, UserAdminLevel.SuperUser));

		/// <summary>
		/// Inverse mapping: any level other than Administrator or SuperUser gives 0.
		/// </summary>
		private static int UserAdminLevelToMachinePrivilege(UserAdminLevel userAdminLevel) =>
			userAdminLevel.Switch(
				USER_MACHINE_PRIVILEGE,
				(UserAdminLevel.Administrator, ADMIN_MACHINE_PRIVILEGE),
				(UserAdminLevel.SuperUser, SUPER_USER_MACHINE_PRIVILEGE));

		/// <summary>
		/// Closes the current handle, then opens a new one. A positive native result is the new
		/// handle. Anything else gives ConnectionFailed, which also covers an interface that is
		/// neither Network nor USBCable, because iResult then stays -1.
		/// </summary>
		private DeviceOperationResult Connect()
		{
			int iResult = -1;

			Disconnect();

			if (!int.TryParse(Identifier, NumberStyles.None, CultureInfo.InvariantCulture, out int deviceID))
				deviceID = 0;

			if (PCInterface == PCInterface.Network)
			{
				const int TRIES = 2;

				// Network: two attempts with a 5000 timeout, pausing 2 seconds between them but
				// not after the last.
				for (int i = 0; i < TRIES; i++)
				{
					iResult = FKAttend.FK_ConnectNet(deviceID, NetworkIPAddress.ToString(), NetworkPort, 5000, 0, 0, FKLicense);

					if (iResult > 0)
						break;

					if (i + 1 < TRIES)
						Thread.Sleep(2000);
				}
			}
			else if (PCInterface == PCInterface.USBCable)
			{
				iResult = FKAttend.FK_ConnectUSB(deviceID, FKLicense);

				// USB: one retry after a 5 second pause.
				if (iResult <= 0)
				{
					Thread.Sleep(5000);
					iResult = FKAttend.FK_ConnectUSB(deviceID, FKLicense);
				}
			}

			if (iResult > 0)
			{
				ConnectionHandle = iResult;
				// The device is disabled with flag 0 for the session; Disconnect re-enables it
				// with flag 1.
				FKAttend.FK_EnableDevice(ConnectionHandle, 0);

				return DeviceOperationResult.Success;
			}
			else
				return new DeviceOperationResult(DeviceResult.ConnectionFailed);
		}

		/// <summary>
		/// Connects, then checks Password against the device's administrators unless
		/// ConfigIni.DisableFKAttendPassword turns the check off.
		/// </summary>
		private DeviceOperationResult ConnectWithPassword()
		{
			if (ConfigIni.DisableFKAttendPassword)
				return Connect();

			DeviceOperationResult result = Connect();

			if (result.IsSuccess)
			{
				// Calls the handle overload directly, because the flags overload would open a
				// connection through this method again.
				DeviceOperationResult<IEnumerable<User>> adminUsersResult = GetUsers(ConnectionHandle, GetUsersFlags.GetAdminUsersOnly | GetUsersFlags.GetFullEnrollData);

				if (adminUsersResult.IsSuccess)
				{
					IEnumerable<User> users = adminUsersResult.Value.Where(o => o.Password.HasValue);

					// Only administrators that have a password count. If none has one, any
					// Password passes; otherwise Password must equal one of them as decimal text,
					// so "01234" does not match 1234.
					if (users.Any())
						if (users.Any(o => o.Password.Value.ToString(CultureInfo.InvariantCulture) == Password))
							result = new DeviceOperationResult(DeviceResult.Success);
						else
							result = new DeviceOperationResult(DeviceResult.WrongAdminPassword);
					else
						result = new DeviceOperationResult(DeviceResult.Success);
				}
				else
					result =
						adminUsersResult.DeviceResult == DeviceResult.DecryptionFailed ?
							new DeviceOperationResult(DeviceResult.DecryptionFailed) :
							new DeviceOperationResult(DeviceResult.AdminVerificationFailed);

				// A failed check closes the session, so no handle stays open after a refused
				// connection.
				if (!result.IsSuccess)
					Disconnect();
			}
			else
				result = new DeviceOperationResult(result.DeviceResult);

			return result;
		}

		/// <summary>
		/// Turns a stored password or card record into its number. Old: the record is a decimal
		/// integer decrypted in place, and text that is not an integer gives 0. New: the record is
		/// space-separated hex bytes, of which bytes 8 to 39 are decrypted in place and read as
		/// ASCII digits; bad hex or non-numeric text throws, and GetUsers catches it.
		/// </summary>
		private int Decrypt(string encryptedEnrollData)
		{
			int result = 0;

			if (EncryptionMethod == EnumFKAttendFullFeaturedDeviceEncryptionMethod.Old)
			{
				if (Int32.TryParse(encryptedEnrollData, out int encryptedEnrollDataInt))
				{
					result = encryptedEnrollDataInt;
					FKAttend.PassDecrypt(ref result);
				}
			}
			else
			{
				byte[] bytes = encryptedEnrollData.Split(' ').Select(o => Convert.ToByte(o, 16)).ToArray().Skip(8).Take(32).ToArray();

				FKAttend.Decrypt(bytes, bytes.Length);
				result = Int32.Parse(Encoding.ASCII.GetString(bytes), CultureInfo.InvariantCulture);
			}

			return result;
		}

		/// <summary>
		/// Also runs when nothing is open (handle 0), because Connect calls it first.
		/// </summary>
		private DeviceOperationResult Disconnect()
		{
			FKAttend.FK_EnableDevice(ConnectionHandle, 1);
			FKAttend.FK_DisConnect(ConnectionHandle);
			ConnectionHandle = 0;

			return DeviceOperationResult.Success;
		}

		/// <summary>
		/// Builds the JPEG for slot 50. Without an employee, or when its Picture is not a Bitmap,
		/// it returns the blank picture; otherwise it centres the AdjustBitmapToTargetSize result
		/// on a black 120 by 160 canvas.
		/// </summary>
		private byte[] GetPictureBytes(DeviceEmployee employee)
		{
			byte[] result = BlankPicture;

			if (employee == null)
				return result;

			Bitmap bitmap = employee.Picture as Bitmap;

			if (bitmap == null)
				return result;

			if (bitmap.Width > TargetPictureSize.Width)
				if (bitmap.Height > TargetPictureSize.Height)
				{
					double targetAspectRatio = (double)TargetPictureSize.Width / TargetPictureSize.Height;
					double sourceAspectRatio = (double)bitmap.Width / bitmap.Height;

					if (sourceAspectRatio != targetAspectRatio)
					{
						using (Bitmap cropped = new Bitmap(bitmap))
						{
							double left = 0;
							double top = 0;
							Rectangle portionToCopy = new Rectangle((int)left, (int)top, bitmap.Width, bitmap.Height);

							bitmap = Tryer.Try(() => cropped.Clone(portionToCopy, cropped.PixelFormat), cropped);
						}
					}
				}

			using (Bitmap output = new Bitmap(TargetPictureSize.Width, TargetPictureSize.Height))
			using (Bitmap adjustedBitmap = bitmap.AdjustBitmapToTargetSize(output.Width, output.Height))
			using (EncoderParameters parameters = new EncoderParameters())
			{
				Graphics graphics = Graphics.FromImage(output);

				graphics.FillRectangle(Brushes.Black, 0, 0, output.Width, output.Height);
				// Centring example: an adjusted 120 by 90 image is drawn at 0, 35, leaving black
				// bands above and below.
				graphics.DrawImage(adjustedBitmap, (output.Width - adjustedBitmap.Width) / 2, (output.Height - adjustedBitmap.Height) / 2, adjustedBitmap.Width, adjustedBitmap.Height);

				ImageCodecInfo format = ImageCodecInfo.GetImageEncoders().Single(o => o.FormatID == ImageFormat.Jpeg.Guid);

				// Encodes at quality 99, 94 and so on down to 14, stopping at the first result
				// under 7 KB; if none fits, the quality 14 encoding is kept.
				for (long quality = 99; quality > 10; quality -= 5)
				{
					parameters.Param = new[] { new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, quality) };

					using (MemoryStream memoryStream = new MemoryStream())
					{
						output.Save(memoryStream, format, parameters);
						result = memoryStream.ToArray();
					}

					if (result.Length < 7 * 1024)
						break;
				}
			}

			return result;
		}

		/// <summary>
		/// FK_ReadAllUserID starts an enumeration in which FK_GetAllUserID yields one row per user
		/// and backup number; rows with the same enroll number are merged into one User.
		/// RESULT_NO_DATA at the start means an empty device and returns Success with no users.
		/// </summary>
		private DeviceOperationResult<IEnumerable<User>> GetUsers(int connectionHandle, GetUsersFlags flags)
		{
			bool bResult;
			DeviceOperationResult<IEnumerable<User>> operationResult;
			int iResult;
			List<User> users = new List<User>();

			iResult = FKAttend.FK_ReadAllUserID(connectionHandle);

			if (iResult == RESULT_SUCCESS)
			{
				byte[] buffer = null;
				string bufferString = null;
				DeviceResult deviceResult = DeviceResult.Success;

				do
				{
					int backupNumber = 0;
					int size = 0;
					int userPrivilege = 0;
					int enrollNumber = 0;
					int machinePrivilege = 0;

					iResult = FKAttend.FK_GetAllUserID(connectionHandle, ref enrollNumber, ref backupNumber, ref machinePrivilege, ref userPrivilege);

					// The loop ends on bResult only. iResult is reused below for name and slot
					// reads, so their failures skip that row's data without ending the
					// enumeration.
					bResult = iResult == RESULT_SUCCESS;

					if (bResult)
					{
						// With GetAdminUsersOnly, rows with privilege 0 are skipped.
						if (!flags.HasFlag(GetUsersFlags.GetAdminUsersOnly) || machinePrivilege != USER_MACHINE_PRIVILEGE)
						{
							User user = users.SingleOrDefault(o => o.EnrollNumber == enrollNumber);

							if (user == null)
							{
								// The name buffer is prefilled with 255 spaces for the native
								// call. A failed read, or a name that fails the printable-ASCII
								// pattern, leaves Name null.
								user = new User(enrollNumber, machinePrivilege) { Name = new string(' ', 255) };
								iResult = FKAttend.FK_GetUserName(connectionHandle, enrollNumber, ref user.Name);
								user.Name = iResult == RESULT_SUCCESS && user.Name != null && user.Name.IsMatch(@"[ -~]+") ? user.Name : null;
								users.Add(user);
							}

							if (flags.HasFlag(GetUsersFlags.GetFullEnrollData))
							{
								// Picture and face slots are read as raw bytes and all other slots
								// through the string call. The string buffer holds two hex digits
								// and a space per byte, minus the final space: 20080 × 3 − 1 =
								// 60239 characters.
								if (backupNumber == BACKUP_NUMBER_PICTURE)
								{
									buffer = new byte[Math.Max(FINGERPRINT_DATA_SIZE, FACE_DATA_SIZE)];
									iResult = FKAttend.FK_GetEnrollData(connectionHandle, enrollNumber, backupNumber, ref machinePrivilege, buffer, ref size);
								}
								else if (backupNumber == BACKUP_NUMBER_FACE)
								{
									buffer = new byte[Math.Max(FINGERPRINT_DATA_SIZE, FACE_DATA_SIZE)];
									iResult = FKAttend.FK_GetEnrollData(connectionHandle, enrollNumber, backupNumber, ref machinePrivilege, buffer, ref size);
								}
								else
								{
									bufferString = new string(' ', Math.Max(FINGERPRINT_DATA_SIZE, FACE_DATA_SIZE) * 3 - 1);
									iResult = FKAttend.FK_GetEnrollDataWithString(connectionHandle, enrollNumber, backupNumber, ref machinePrivilege, ref bufferString);
								}

								if (iResult == RESULT_SUCCESS)
								{
									if (backupNumber >= BACKUP_NUMBER_FINGER_START && backupNumber <= BACKUP_NUMBER_FINGER_END)
										user.Fingerprints[backupNumber] = bufferString;
									else if (backupNumber == BACKUP_NUMBER_PASS_CARD)
									{
										// Card decode errors are swallowed, leaving Card null for
										// that user.
										try
										{
											if (EncryptionMethod == EnumFKAttendFullFeaturedDeviceEncryptionMethod.New)
											{
												// New format: the first 120 characters of the record
												// are kept as the encrypted card and then decoded.
												user.EncryptedCard = bufferString.Substring(0, 120).Trim();
												user.Card = Decrypt(user.EncryptedCard);
											}
											else
												user.Card = Int32.Parse(bufferString, CultureInfo.InvariantCulture);
										}
										catch
										{
										}
									}
									else if (backupNumber == BACKUP_NUMBER_PASS)
									{
										try
										{
											if (EncryptionMethod == EnumFKAttendFullFeaturedDeviceEncryptionMethod.New)
											{
												user.EncryptedPassword = bufferString.Substring(0, 120).Trim();
												user.Password = Decrypt(user.EncryptedPassword);
											}
											else
											{
												user.EncryptedPassword = bufferString;
												user.Password = Decrypt(bufferString);
											}
										}
										catch
										{
											// A password that cannot be decoded fails the whole
											// read. On model A6 it does not: that user's password
											// is dropped and the result is set back to Success.
											deviceResult = DeviceResult.DecryptionFailed;

											if (Model == Model.A6)
											{
												user.EncryptedPassword = null;
												user.Password = null;
												deviceResult = DeviceResult.Success;
											}
										}
									}
									else if (backupNumber == BACKUP_NUMBER_PICTURE)
									{
										StringBuilder stringBuilder = new StringBuilder();

										// Writes bytes as two-digit lowercase hex up to and
										// including the JPEG end marker FF D9. Without the marker,
										// all 20080 buffer bytes are written.
										for (int i = 0; i < buffer.Length; i++)
										{
											stringBuilder.Append(i > 0 ? " " : string.Empty);
											stringBuilder.AppendFormat(CultureInfo.InvariantCulture, "{0:x2}", buffer[i]);

											if (i > 0 && buffer[i] == 0xD9 && buffer[i - 1] == 0xFF)
												break;
										}

										user.Picture =
											stringBuilder.Length > 0 ?
												stringBuilder.ToString() :
												null;
									}
									else if (backupNumber == BACKUP_NUMBER_FACE)
									{
										StringBuilder stringBuilder = new StringBuilder();

										for (int i = 0; i < buffer.Length; i++)
										{
											stringBuilder.Append(i > 0 ? " " : string.Empty);
											stringBuilder.AppendFormat(CultureInfo.InvariantCulture, "{0:x2}", buffer[i]);

											if (i > 0 && buffer[i] == 0xD9 && buffer[i - 1] == 0xFF)
												break;
										}

										user.Face =
											stringBuilder.Length > 0 ?
												stringBuilder.ToString()
												: null;
									}
								}
							}
						}
					}
				} while (bResult);

				// Any recorded failure empties the list, so a failed result carries no users.
				if (deviceResult != DeviceResult.Success)
					users.Clear();

				// Users come back in ascending enroll number.
				operationResult = new DeviceOperationResult<IEnumerable<User>>(deviceResult, users.OrderBy(o => o.EnrollNumber).AsEnumerable());
			}
			else if (iResult == RESULT_NO_DATA)
				operationResult = new DeviceOperationResult<IEnumerable<User>>(DeviceResult.Success, Enumerable.Empty<User>());
			else
				operationResult = new DeviceOperationResult<IEnumerable<User>>(DLLResultToDeviceResult(iResult));

			return operationResult;
		}

		/// <summary>
		/// Default reads only ids, privileges and names; GetFullEnrollData also reads every slot's
		/// contents.
		/// </summary>
		[Flags]
		private enum GetUsersFlags
		{
			Default = 0,
			GetAdminUsersOnly = 1,
			GetFullEnrollData = 2
		}

		private DeviceOperationResult<IEnumerable<User>> GetUsers(GetUsersFlags flags)
		{
			using (DeviceConnection connection = new DeviceConnection(this, ConnectWithPassword, Disconnect))
				if (connection.OperationResult.IsSuccess)
					return GetUsers(ConnectionHandle, flags);
				else
					return new DeviceOperationResult<IEnumerable<User>>(connection.OperationResult.DeviceResult);
		}

		/// <summary>
		/// Writes one slot and commits it with FK_SaveEnrollData, returning true only if both
		/// succeed. A null value writes nothing and returns false.
		/// </summary>
		private bool PutEnrollData(int enrollNumber, int backupNumber, int machinePrivilege, object value)
		{
			int putEnrollDataWithString() =>
				FKAttend.FK_PutEnrollDataWithString(ConnectionHandle, enrollNumber, backupNumber, machinePrivilege, value.ToString());

			int putEnrollData(byte[] enrollData) =>
				FKAttend.FK_PutEnrollData(ConnectionHandle, enrollNumber, backupNumber, machinePrivilege, enrollData, 0);

			int deleteEnrollData() =>
				FKAttend.FK_DeleteEnrollData(ConnectionHandle, enrollNumber, backupNumber);

			if (value == null)
				return false;

			int dllResult;

			// Fingerprints, and every slot under New encryption, are hex text parsed to bytes: "a
			// 1f 3" becomes 0x0A 0x1F 0x03. Other slots under Old are sent as the value's text,
			// such as card 12345 as "12345".
			if ((backupNumber >= BACKUP_NUMBER_FINGER_START && backupNumber <= BACKUP_NUMBER_FINGER_END) ||
				(EncryptionMethod == EnumFKAttendFullFeaturedDeviceEncryptionMethod.New))
			{
				byte[] enrollData = value.ToString().Split(' ').Select(o => Convert.ToByte(o, 16)).ToArray();

				dllResult = putEnrollData(enrollData);

				// When the slot is already occupied, it is deleted and written once more, and the
				// second result decides.
				if (dllResult == RESULT_ALREADY_EXIST)
				{
					deleteEnrollData();
					dllResult = putEnrollData(enrollData);
				}
			}
			else
			{
				dllResult = putEnrollDataWithString();

				if (dllResult == RESULT_ALREADY_EXIST)
				{
					deleteEnrollData();
					dllResult = putEnrollDataWithString();
				}
			}
			
			if (dllResult == RESULT_SUCCESS)
				dllResult = FKAttend.FK_SaveEnrollData(ConnectionHandle);

			return dllResult == RESULT_SUCCESS;
		}

		public DeviceOperationResult DeleteUsers()
		{
			using (DeviceConnection connection = new DeviceConnection(this, ConnectWithPassword, Disconnect))
				if (connection.OperationResult.IsSuccess)
					return new DeviceOperationResult(DLLResultToDeviceResult(FKAttend.FK_EmptyEnrollData(ConnectionHandle)));
				else
					return connection.OperationResult;
		}

		/// <summary>
		/// One device user assembled by GetUsers from its slot rows. Card and Password are null
		/// when absent or not decodable, and Fingerprints has one entry per backup number 0 to 9.
		/// </summary>
		private class User
		{
			internal int? Card;
			internal string EncryptedCard;
			internal string EncryptedPassword;
			internal int EnrollNumber;
			internal string Face;
			internal string[] Fingerprints;
			internal int MachinePrivilege;
			internal string Name;
			internal int? Password;
			internal string Picture;

			public User(int enrollNumber, int machinePrivilege)
			{
				EnrollNumber = enrollNumber;
				Fingerprints = new string[10];
				MachinePrivilege = machinePrivilege;
			}
		}
	}
}
