/*
 * Finds stored events that have no source and gives them all one shared administrator event
 * source, made only when needed. Repair runs just this step.
 */
using System.Linq;
using DevExpress.Xpo;

namespace IxdaTor.TimeAndAttendance.Core.Db
{
	public static class DatabaseRepair
	{
		public static void Repair(Session session)
		{
			DatabaseRepair.RepairEventSources(session);
		}

		static void RepairEventSources(Session session)
		{
			using(var objectsWithoutSource = session.GetCollection<DbEvent>(o => o.Source == null))
			{
				// Returning here means the repair source is never created when no event needs it.
				if(objectsWithoutSource.Any() == false)
					return;

				var eventSource = DbEventSource.GetSingleOrNew(session, EventSourceTypes.Administrator, "_AUTOMATIC_REPAIR_");
				foreach(var obj in objectsWithoutSource)
				{
					obj.Source = eventSource;
					obj.Save();
				}
			}
		}
	}
}
