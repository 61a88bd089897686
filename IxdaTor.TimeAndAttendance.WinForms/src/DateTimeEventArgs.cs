using System;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.WinForms
{
	/// <summary>
	/// Carries a date that handlers may read or replace, e.g. the employment begin date asked for
	/// by VacationsConfiguration.
	/// </summary>
	public class DateTimeEventArgs : EventArgs<DateTime>
	{
		public DateTimeEventArgs(DateTime dateTime)
			: base(dateTime) { }

		public DateTime DateTime
		{
			get { return this.Item; }
			set { this.Item = value; }
		}
	}
}
