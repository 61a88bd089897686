/*
 * Assignments collection that also carries the XPO session used for lazy lookups.
 */
using DevExpress.Xpo;


namespace IxdaTor.TimeAndAttendance.Core
{
	public class AssignmentsWithSession<T> : Assignments<T>, IAssignmentsWithSession where T : Assignment
	{
		public Session Session { get; set; }
	}
}
