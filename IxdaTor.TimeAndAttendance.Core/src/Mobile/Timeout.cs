/*
 * Fixed request timeouts of 20, 30 and 40 seconds; Request.Make converts them to milliseconds.
 */
using System;

namespace IxdaTor.TimeAndAttendance.Core.Mobile {
  public static class Timeout {
    public static TimeSpan Short { get; } = TimeSpan.FromSeconds(20);
    public static TimeSpan Medium { get; } = TimeSpan.FromSeconds(30);
    public static TimeSpan Large { get; } = TimeSpan.FromSeconds(40);
  }
}
