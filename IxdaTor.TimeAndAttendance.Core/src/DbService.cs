using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.Contracts;
using System.Linq;
using DevExpress.Xpo;

namespace IxdaTor.TimeAndAttendance.Core {

	[Persistent("Service")]
	public class DbService : PersistentObject {

		public DbService(Session session) : base(session) {
		}

		/// <summary>
		/// The hour start of the first uploading period of automatic reports.
		/// </summary>
		[ValueConverter(typeof(DateTimeValueConverter))]
		public DateTime AutomaticReportsUploadHour0 {
			get => GetField<DateTime>();
			set => SetField(value);
		}

		/// <summary>
		/// The hour start of the second uploading period of automatic reports.
		/// </summary>
		[ValueConverter(typeof(DateTimeValueConverter))]
		public DateTime AutomaticReportsUploadHour1 {
			get => GetField<DateTime>();
			set => SetField(value);
		}

		/// <summary>
		/// Gets the hours start of the uploading period of automatic reports
		/// ordered from earliest to latest.
		/// </summary>
		public IEnumerable<DateTime> AutomaticReportsUploadHours =>
			new[] { AutomaticReportsUploadHour0, AutomaticReportsUploadHour1 }.OrderBy(o => o);

		/// <summary>
		/// The TCP port through which the server of the time clock connects to
		/// FK Attend Manager Monitor, when the time clock is of FK Attend type.
		/// </summary>
		/// <remarks>
		/// The default value of this property is 7005.
		/// </remarks>
		[DefaultValue(7005)]
		[AllowedRange(1, 65535)]
		public int FKAttendServerPort {
			get => GetField<int>();
			set => SetField(value);
		}

		/// <summary>
		/// The TCP port through which the SmackbioServer connects to
		/// IxdaTorTimeAndAttendance, when the time clock is of standalone type.
		/// </summary>
		/// <remarks>
		/// The default value of this property is 5005.
		/// </remarks>
		[DefaultValue(5005)]
		[AllowedRange(1, 65535)]
		public int SmackbioServerPort {
			get => GetField<int>();
			set => SetField(value);
		}

		/// <summary>
		/// Gets or sets the hours of the automatic import of attendances from
		/// standalone time clocks.
		/// </summary>
		[Size(SizeAttribute.Unlimited)]
		[ValueConverter(typeof(ListValueConverter<List<DateTime>>))]
		public IList<DateTime> StandaloneTimeClockImportHours {
			get => GetField<IList<DateTime>>();
			set => SetField(value);
		}

		/// <summary>
		/// Gets or sets a value indicating whether the service must import time
		/// clock data through a server socket (true) or through clients sockets
		/// or as a server of FK Attend Manager Monitor (false).
		/// </summary>
		[DefaultValue(false)]
		public bool StandaloneTimeClockServer {
			get => GetField<bool>();
			set => SetField(value);
		}

		/// <summary>
		/// Gets or sets a value indicating if the Service must upload automatic
		/// reports.
		/// </summary>
		[DefaultValue(false)]
		public bool UploadAutomaticReports {
			get => GetField<bool>();
			set => SetField(value);
		}

		#region PersistentObject Members

		/// <summary>
		/// Normalises before saving: the first upload hour is never later than the second, and the
		/// import hours are kept in ascending order.
		/// </summary>
		public override void Fix() {
			base.Fix();
			if (AutomaticReportsUploadHour0>AutomaticReportsUploadHour1) {
				DateTime dateTime = AutomaticReportsUploadHour0;
				AutomaticReportsUploadHour0 = AutomaticReportsUploadHour1;
				AutomaticReportsUploadHour1 = dateTime; }
			// A null list stays null rather than becoming empty.
			StandaloneTimeClockImportHours = StandaloneTimeClockImportHours?.OrderBy(o => o).ToList();
		}

		#endregion
	}
}
