/*
 * Talks to one network-attached device through DevCtrlAPI native calls that exchange JSON text,
 * and also parses exported attendance text files. Each public operation opens a DeviceConnection
 * with Connect or ConnectWithPassword and checks its result. It then issues calls against the
 * shared DeviceHandle, which Disconnect clears. GetEvents downloads the log month by month and
 * checks it against the device's record count. SetEmployeeIdentities reads full user records
 * through GetUsers and writes them back with new names.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Globalization;
using System.Linq;

using CSScriptLibrary;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace IxdaTor.TimeAndAttendance.Core.SATC
{
	using DeviceWrappers;
	using Util;
	
	[ModelAttribute(Model.F20H, "F20H")]
	public class F20H: Device, IAdminRemover, IEmployeeIdentifier, IEventsDeleter, IFileEventsCollector, IIdentifiable, IInformationProvider, INetworkInterfaceable, IPasswordProtected, IPCInterfaceable, ITimeSetter
	{
		/// <summary>
		/// Handle returned by D_Connect, positive only while a connection is open and reset to zero
		/// by Disconnect. Every DevCtrlAPI call in the class reads it, so each operation must run
		/// inside a connection.
		/// </summary>
		private int DeviceHandle;
		
		[DefaultValue("1"), NetworkInterfaceRequired, USBInterfaceRequired]
		public string Identifier { get; set; }
		
		[DefaultValue("192.168.1.201"), NetworkInterfaceRequired]
		public string NetworkAddress { get; set; }
		
		[DefaultValue(5001), NetworkInterfaceRequired]
		public int NetworkPort { get; set; }
		
		[DefaultValue(""), NetworkInterfaceOptional, USBInterfaceOptional]
		public string Password { get; set; }
		
		public PCInterface PCInterface { get; set; }
		
		/// <summary>
		/// NumberStyles.None accepts digits only: "1" gives 1, while "-1", " 1", an empty value or
		/// anything above 65535 falls back to 0.
		/// </summary>
		private ushort MachineNumber { get { if( !ushort.TryParse(Identifier, NumberStyles.None, CultureInfo.InvariantCulture, out ushort machineNumber) ) machineNumber = 0; return machineNumber; } }
		
		public DeviceOperationResult DeleteEvents()
		{
			using( var deviceConnection = new DeviceConnection(this, ConnectWithPassword, Disconnect) )
			{
				if( !deviceConnection.OperationResult.IsSuccess )
				{
					return DeviceOperationResult.Error;
				}
				
				return DevCtrlAPI.D_ClearRecords(DeviceHandle) ? DeviceOperationResult.Success : DeviceOperationResult.Error;
			}
		}
		
		public DeviceOperationResult<DeviceEvents> GetEvents()
		{
			var operationResult = new DeviceOperationResult<DeviceEvents>(DeviceResult.Error);
			
			using( var deviceConnection = new DeviceConnection(this, ConnectWithPassword, Disconnect) )
			{
				if( !deviceConnection.OperationResult.IsSuccess )
				{
					return new DeviceOperationResult<DeviceEvents>(DeviceResult.Error);
				}
				
				// Up to three attempts. Each one reads the device's record count (rcnt) and
				// downloads the log. A matching count ends the loop early, and the third attempt
				// is accepted even if the counts still differ.
				for( int i = 0; i < 3; i++ )
				{
					// Reset on each attempt. If the info or clock read fails on the last attempt,
					// the result is Error, even when an earlier attempt reached
					// RecordCountMismatch.
					operationResult = new DeviceOperationResult<DeviceEvents>(DeviceResult.Error);
					
					int eventCount = 0;					

					var infoJSON = GetDeviceInfoJSON();

					// A null info object or a missing rcnt key makes the cast throw inside Tryer,
					// which skips the rest of this attempt.
					if( Tryer.Try(() => eventCount = (int)infoJSON["rcnt"]) )
					{
						var dateTime = GetCurrentDateTime();
						
						if( dateTime != null )
						{
							var operationResult_ = new DeviceEvents();
							
							// Asks for one calendar month per call, from 60 months before the
							// device's current month M to 23 months after it, 84 calls in all. The
							// first call covers M-60 from its first day at 00:00:00 to its last
							// day at 23:59:59.
							for( int i_ = -60; i_ < 24; i_++ )
							{
								// Date range is inclusive in this device
								
								string fromDateTime = FormatDateTime(dateTime.Value.AddMonths(i_).FirstDayOfMonth());
								string toDateTime = FormatDateTime(dateTime.Value.AddMonths(i_).LastDayOfMonth().LastSecondOfDay());
								
								// Reply buffer of 0x00800000 characters for a single month's log
								// JSON.
								var json = new StringBuilder(0x00800000);
								
								if( DevCtrlAPI.D_GetLog(DeviceHandle, fromDateTime, toDateTime, json) )
								{
									AppendDeviceEvents(operationResult_, json.ToString());
								}
							}
							
							if( operationResult_ != null )
							{
								// Example: with rcnt 500 and 498 events parsed, attempts 0 and 1
								// give RecordCountMismatch, and attempt 2 returns Success with the
								// 498 events.
								if( eventCount == operationResult_.Count || i == 2 )
								{
									operationResult = new DeviceOperationResult<DeviceEvents>(DeviceResult.Success, operationResult_);
									
									break;
								}
								else
								{
									operationResult = new DeviceOperationResult<DeviceEvents>(DeviceResult.RecordCountMismatch, operationResult_);
								}
							}
						}
					}
				}
			}
			
			return operationResult;
		}
		
		public DeviceEvents GetEventsInFile(string path)
		{
			var operationResult = new DeviceEvents();

			var parser = new Regex(@"^(\d+).*?(\d\d\d\d-[01]\d-[0123]\d +[012]\d:[012345]\d:[012345]\d)");
			
			var matches = Tryer.Try(() => File.ReadAllLines(path).Select(o => parser.Match(o)).Where(o => o.Success), Enumerable.Empty<Match>()).ToArray();

			var dateTimeParser = new DateTimeParser(matches.Select(o => o.Groups[2].Value), new string[] { "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd     HH:mm:ss" });

			foreach( var x in matches )
			{
				if( int.TryParse(x.Groups[1].Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out int employeeNumber) && dateTimeParser.TryParse(x.Groups[2].Value, out DateTime dateTime) )
				{
					operationResult.Add(employeeNumber, dateTime);
				}
			}

			return operationResult;
		}
		
		public IEnumerable<FilePath> GetFiles(string path)
		{
			return FilePath.GetFilesOrEmpty(path, @"^Registro(s de)? asistencia(\(\d{4}-\d{1,2}\))?\.txt$");
		}
		
		public DeviceOperationResult<IEnumerable<DeviceInformationItem>> GetInformation()
		{
			var deviceInformationItems = new List<DeviceInformationItem>();
			
			void action(InformationKind informationKind, object value) => deviceInformationItems.Add(new DeviceInformationItem(informationKind, value));
			
			using( var deviceConnection = new DeviceConnection(this, Connect, Disconnect) )
			{
				if( !deviceConnection.OperationResult.IsSuccess )
				{
					return new DeviceOperationResult<IEnumerable<DeviceInformationItem>>(deviceConnection.OperationResult.DeviceResult);
				}
				
				DateTime? dateTime = GetCurrentDateTime();
				
				if( dateTime != null )
				{
					action(InformationKind.DateTime, dateTime);
				}
				
				var info = GetDeviceInfoJSON();

				// Each item is read in its own Tryer call, so a null info object or a missing key
				// drops only that item. rcnt is cast to int, while the other items pass the raw
				// JSON token.
				Tryer.Try(() => action(InformationKind.AdministratorCount, info["mcnt"]));
				Tryer.Try(() => action(InformationKind.AllRecordCount, (int)info["rcnt"]));
				Tryer.Try(() => action(InformationKind.FingerprintCount, info["pcnt"]));
				Tryer.Try(() => action(InformationKind.Identifier, info["devno"]));
				Tryer.Try(() => action(InformationKind.InternalModel, info["name"]));
				Tryer.Try(() => action(InformationKind.MaxAdministratorCount, info["mlimit"]));
				Tryer.Try(() => action(InformationKind.MaxRecordCount, info["rlimit"]));
				Tryer.Try(() => action(InformationKind.MaxUserCount, info["ulimit"]));
				Tryer.Try(() => action(InformationKind.PasswordCount, info["dcnt"]));
				Tryer.Try(() => action(InformationKind.UserCount, info["ucnt"]));
				Tryer.Try(() => action(InformationKind.Version, info["version"]));
				
				// When nothing was gathered, the result is Warning with no value rather than
				// Error.
				return new DeviceOperationResult<IEnumerable<DeviceInformationItem>>(deviceInformationItems.Any() ? DeviceResult.Success : DeviceResult.Warning, deviceInformationItems.Any() ? deviceInformationItems.AsEnumerable() : default(IEnumerable<DeviceInformationItem>));
			}
		}
		
		public override bool InstallComponents()
		{
			return true;
		}
		
		public DeviceOperationResult RemoveAdmin(bool force)
		{
			using( var deviceConnection = new DeviceConnection(this, ConnectWithPassword, Disconnect) )
			{
				if( !deviceConnection.OperationResult.IsSuccess )
				{
					return DeviceOperationResult.Error;
				}
				
				return DevCtrlAPI.D_ClearAdmin(DeviceHandle) ? DeviceOperationResult.Success : DeviceOperationResult.Error;
			}
		}
		
		public DeviceOperationResult<IEnumerable<EmployeeDeviceOperationResultItem>> SetEmployeeIdentities(IEnumerable<DeviceEmployee> employees)
		{
			var operationResult = default(DeviceOperationResult<IEnumerable<EmployeeDeviceOperationResultItem>>);
			
			var employeeDeviceOperationResultItems = new List<EmployeeDeviceOperationResultItem>();
			
			using( var deviceConnection = new DeviceConnection(this, ConnectWithPassword, Disconnect) )
			{
				if( !deviceConnection.OperationResult.IsSuccess )
				{
					return new DeviceOperationResult<IEnumerable<EmployeeDeviceOperationResultItem>>(DeviceResult.Error);
				}
				
				// Full user records are fetched so that D_SetUser can write each one back with
				// only the name changed.
				var usersOperationResult = GetUsers(false);
				
				if( !deviceConnection.OperationResult.IsSuccess || usersOperationResult.Value == null )
				{
					return new DeviceOperationResult<IEnumerable<EmployeeDeviceOperationResultItem>>(DeviceResult.Error);
				}
				
				foreach( var user in usersOperationResult.Value )
				{
					int employeeNumber = (int)user["id"];
					
					// SingleOrDefault throws if two employees share this number. A device user
					// with no matching employee is left untouched, and employees absent from the
					// device are never added.
					var employee = employees.SingleOrDefault(o => o.Number == employeeNumber);
					
					if( employee != null )
					{
						// Diacritics are removed, double quotes are turned into spaces, and the
						// result is trimmed before it replaces the stored name.
						user["name"] = (employee?.Name.RemoveDiacritics().Replace('"', ' ').Trim() ?? null ?? " ");
						
						string userJSON = user.ToString(Formatting.None);
						
						bool success = DevCtrlAPI.D_SetUser(DeviceHandle, userJSON);
						
						employeeDeviceOperationResultItems.Add(new EmployeeDeviceOperationResultItem(employeeNumber, success));
					}
				}
				
				operationResult = new DeviceOperationResult<IEnumerable<EmployeeDeviceOperationResultItem>>(DeviceResult.Success, employeeDeviceOperationResultItems);
			}
			
			return operationResult;
		}
		
		public DeviceOperationResult SetTime(DateTime time)
		{
			using( var deviceConnection = new DeviceConnection(this, ConnectWithPassword, Disconnect) )
			{
				if( !deviceConnection.OperationResult.IsSuccess )
				{
					return DeviceOperationResult.Error;
				}
				
				// The device is set to the given time.
				string timeFormatted = FormatDateTime(time);
				
				return DevCtrlAPI.D_SetTime(DeviceHandle, timeFormatted) ? DeviceOperationResult.Success : DeviceOperationResult.Error;
			}
		}
		
		private static string FormatDateTime(DateTime dateTime)
		{
			// Produces the zero-padded 24-hour layout that AppendDeviceEvents parses and that
			// D_GetLog and D_SetTime receive.
			return dateTime.ToString("yyyy-MM-dd HH:mm:ss");
		}
		
		/// <summary>
		/// Expects a JSON array of objects with id and time fields. An unparsable payload adds
		/// nothing, and a bad entry is skipped without stopping the rest.
		/// </summary>
		private void AppendDeviceEvents(DeviceEvents destination, string sourceJSON)
		{
			try
			{
				var json = JArray.Parse(sourceJSON);
				
				foreach( JObject i in json )
				{
					try
					{
						int userId = (int)i["id"];
						
						var dateTime = DateTime.ParseExact((string)i["time"], "yyyy-MM-dd HH:mm:ss", null);

						destination.Add(new DeviceEvent(userId, dateTime));
					}
					catch
					{
					}
				}
			}
			catch
			{
			}
		}
		
		private DeviceOperationResult Connect()
		{
			// Any open handle is released first, so a reconnect does not keep the previous handle.
			Disconnect();

			// Only the network interface obtains a handle. For any other interface the handle
			// stays zero after Disconnect, so the result reports failure.
			if( PCInterface == PCInterface.Network )
			{
				string networkAddress = NetworkIPAddress.ToString();
				
				DeviceHandle = DevCtrlAPI.D_Connect(networkAddress, NetworkPort, MachineNumber, Password);
			}
			
			return new DeviceOperationResult(DeviceHandle > 0);
		}
		
		private DeviceOperationResult ConnectWithPassword()
		{
			return Connect();
		}
		
		private DeviceOperationResult Disconnect()
		{
			if( DeviceHandle > 0 )
			{
				DevCtrlAPI.D_Disconnect(DeviceHandle);
				
				DeviceHandle = 0;
			}

			return DeviceOperationResult.Success;
		}
		
		private DateTime? GetCurrentDateTime()
		{
			var stringBuilder = new StringBuilder(32);

			// The 32-character reply is parsed with the current culture. Null means the call or
			// the parse failed, and callers then skip time-dependent work.
			if( DevCtrlAPI.D_GetTime(DeviceHandle, stringBuilder) && DateTime.TryParse(stringBuilder.ToString(), out DateTime dateTime) )
			{
				return dateTime;
			}

			return null;
		}
		
		private JObject GetDeviceInfoJSON()
		{
			var json = new StringBuilder(102400);
			
			// Returns null when the native call fails or the reply is not a JSON object; callers
			// index the result inside Tryer.
			if( DevCtrlAPI.D_GetDevInfo(DeviceHandle, json) )
			{
				return Tryer.Try(() => JObject.Parse(json.ToString()), null);
			}

			return null;
		}
		
		private DeviceOperationResult<JArray> GetUsers(bool getAdminUsersOnly)
		{
			// Works in two passes: D_GetUserList supplies the ids, then D_GetUserData fetches each
			// full record, and the records are joined back into one JSON array.
			var json = new StringBuilder(131072);
			
			if( !DevCtrlAPI.D_GetUserList(DeviceHandle, json) )
			{
				return new DeviceOperationResult<JArray>(DeviceResult.Error);
			}
			
			var parentJSON = Tryer.Try(() => JArray.Parse(json.ToString()), null);
			
			if( parentJSON == null )
			{
				return new DeviceOperationResult<JArray>(DeviceResult.Error);
			}
			
			json.Clear();
			
			foreach( JToken i in parentJSON )
			{
				// A user without a numeric id, or whose data call fails, is left out instead of
				// failing the whole list.
				try
				{
					int userId = (int)i["id"];
					
					var json_ = new StringBuilder(131072);
					
					if( DevCtrlAPI.D_GetUserData(DeviceHandle, userId, json_) )
					{
						json.Append($"{json_},");
					}
				}
				catch
				{
				}
			}
			
			// Drops the trailing comma. For example, records {a} and {b} become "{a},{b}," and
			// then "[{a},{b}]", and no records give "[]".
			if( json.Length > 0 )
			{
				json.Remove(json.Length - 1, 1);
			}
			
			json.Insert(0, "[");
			json.Append("]");
			
			var result = Tryer.Try(() => JArray.Parse(json.ToString()), null);
			
			if( result == null )
			{
				return new DeviceOperationResult<JArray>(DeviceResult.Error);
			}

			return new DeviceOperationResult<JArray>(DeviceResult.Success, result);
		}
	}
}
