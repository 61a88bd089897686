/*
 * Fixed step sizes: ten minutes, one hour, and a tenth for rates.
 */
using System;

namespace IxdaTor.TimeAndAttendance.Core {
	static class ReportFieldStep {
		internal static TimeSpan ShortTime { get; } = TimeSpan.FromMinutes (10);
		internal static TimeSpan LongTime { get; } = TimeSpan.FromHours (1);
		internal static double ShortRate { get; } = 0.1;
	}
}
