/*
 * Persistent log entry stored in the "Log" table. One Flags integer packs both the source
 * application and the error level, and two masked properties read and write their parts. The
 * static Log factory fills in the machine name cut to 15 characters, the current local time, the
 * event, the flags and the parameters as invariant strings, then stores the record. Description
 * renders the entry through Logger.Format.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.Linq;
using System.Reflection;
using DevExpress.Xpo;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core {

	[DebuggerDisplay("{Description}")]
	[Persistent("Log")]
	public class DbLog : PersistentObject {

		const int COMPUTER_NAME_SIZE = 15;
		/// <summary>
		/// Cache for CurrentApplication; it is resolved on first use.
		/// </summary>
		static LogApplications? _CurrentApplication;

		public DbLog(Session session) : base(session) {
		}

		[NonPersistent]
		public LogApplications Application {
			// Reads only the bits under ApplicationMask; the error-level bits are ignored.
			get => (LogApplications)((int)Flags&(int)LogFlags.ApplicationMask);
			// Clears the application bits, then ORs in the new value, leaving the error-level bits
			// unchanged.
			set => Flags = (LogFlags)(((int)Flags&~(int)LogFlags.ApplicationMask)|(int)value);
		}

		[Size(COMPUTER_NAME_SIZE)]
		public string ComputerName {
			get => GetField<string>();
			set => SetField(value);
		}

		[Indexed]
		[ValueConverter(typeof(DateTimeValueConverter))]
		public DateTime DateTime {
			get => GetField<DateTime>();
			set => SetField(value);
		}

		public string Description => ToString();

		[NonPersistent]
		public LogErrorLevels ErrorLevel {
			get => (LogErrorLevels)((int)Flags&(int)LogFlags.ErrorLevelMask);
			// Same masking as Application, applied to the error-level bits.
			set => Flags = (LogFlags)(((int)Flags&~(int)LogFlags.ErrorLevelMask)|(int)value);
		}

		public LogEvent Event {
			get => GetField<LogEvent>();
			set => SetField(value);
		}

		public LogFlags Flags {
			get => GetField<LogFlags>();
			set => SetField(value);
		}

		[Size(SizeAttribute.Unlimited)]
		[ValueConverter(typeof(StringArrayValueConverter))]
		public string[] Parameters {
			get => GetField<string[]>();
			set => SetField(value);
		}

		public int Reference0 {
			get => GetField<int>();
			set => SetField(value);
		}

		public int Reference1 {
			get => GetField<int>();
			set => SetField(value);
		}

		/// <summary>
		/// Parses the entry assembly name as a LogApplications member. Without an entry assembly,
		/// it uses the service name. An unparsable name gives Unknown.
		/// </summary>
		static LogApplications CurrentApplication {
			get {
				if (!_CurrentApplication.HasValue) {
					string applicationName = Assembly.GetEntryAssembly()?.GetName().Name ??
						LogApplications.TimeAndAttendanceService.ToString();
					_CurrentApplication = Enum.TryParse(applicationName, out LogApplications application) ?
						application : LogApplications.Unknown;
				}
				return _CurrentApplication.Value;
			}
		}

		/// <summary>
		/// Parameters are converted with ParameterToString, so the stored text does not depend on
		/// the current culture.
		/// </summary>
		public static DbLog Log(Session session, LogErrorLevels errorLevel, LogEvent @event, params object[] parameters) {
			DbLog log = new DbLog(session) {
				ComputerName = (System.Environment.MachineName??string.Empty).SafeSubstring(0, COMPUTER_NAME_SIZE),
				DateTime = System.DateTime.Now,
				Event = @event,
				Flags = (LogFlags)((int)CurrentApplication|(int)errorLevel)
			};
			log.Parameters = parameters.Select(o => ParameterToString(o)).ToArray();
			log.Store();
			return log;
		}

		public override string ToString() => Logger.Format(this);

		/// <summary>
		/// DateTime uses the sortable "s" format. TimeSpan loses its milliseconds, so 1:02:03.456
		/// becomes "01:02:03". An int array such as {1,2,3} becomes "1,2,3". Anything else is
		/// formatted invariantly, with null becoming an empty string.
		/// </summary>
		static string ParameterToString(object parameter) {
			if (parameter is DateTime) {
				DateTime dateTime = (DateTime)parameter;
				return dateTime.ToString("s", CultureInfo.InvariantCulture); }
			if (parameter is TimeSpan) {
				TimeSpan timeSpan = (TimeSpan)parameter;
				TimeSpan timeSpanWithoutMilliseconds = timeSpan.RemoveMilliseconds();
				return timeSpanWithoutMilliseconds.ToString("c", CultureInfo.InvariantCulture); }
			if (parameter is int[]) {
				int[] itemIDs = (int[])parameter;
				return string.Join(",", itemIDs.Select(o => o.ToString(CultureInfo.InvariantCulture))); }
			return string.Format(CultureInfo.InvariantCulture, "{0}", parameter);
		}
	}
}
