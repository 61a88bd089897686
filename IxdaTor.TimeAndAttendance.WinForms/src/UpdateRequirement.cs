/*
 * Update urgency levels; the numbers follow name order, not priority, so comparing them
 * numerically doesn't rank urgency.
 */
namespace IxdaTor.TimeAndAttendance.WinForms {
	public enum UpdateRequirement {
		HighPriority = 0,
		LowPriority = 1,
		MediumPriority = 2,
		None = 3,
	}
}
