/*
 * Builds the summary that the client sends for each non-demo employee to the mobile sync server.
 * Each summary holds the employee id, a mobile identifier, a disabled flag, and the highest server
 * punch id already stored for each server identifier. GetAll runs one query for employees. The
 * private constructor then runs one grouped geo-event query per employee, so cost grows with the
 * employee count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Xpo;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core.Mobile {
    public class ClientEmployee {
        public int ClientIDEmployee {
            get;
        }
        public ClientEmployeeFlags Flags {
            get;
        }
        public string Identifier {
            get;
        }
        public IEnumerable<ServerIdentifierMaxIdPunch> ServerIdentifiersMaxIdPunches {
            get;
        }
        /// <summary>
        /// For each event source, takes the maximum ServerIdPunch of this employee's geo events,
        /// then merges sources that share one ServerIdentifier. Example: sources with identifier S
        /// at max 10 and 25, plus one with an empty identifier, give a single entry (S, 25).
        /// </summary>
        private ClientEmployee(Session session, int idEmployee, string name, string lastName, EmployeeTimeClockStatuses timeClockStatus) {
            ServerIdentifiersMaxIdPunches = new List<ServerIdentifierMaxIdPunch>();
            ClientIDEmployee = idEmployee;
            Identifier = DbEmployee.GetMobileIdentifier(name, lastName);
            var punchesAtServerIDGroupByEmployeeMax = from geoEvent in session.GetQuery<DbGeoEvent>()
                                                      where geoEvent.Event.Employee.ID == idEmployee
                                                      group geoEvent by geoEvent.EventSource into groupByEventSource
                                                      select new {
                                                          EventSource = groupByEventSource.Key,
                                                          MaxServerIdPunch = groupByEventSource.Max(o => o.ServerIdPunch)
                                                      };
            // The empty-identifier filter and the lookup run in memory, after ToArray.
            var serverIDGrp = punchesAtServerIDGroupByEmployeeMax.ToArray().Where(o => !o.EventSource.ServerIdentifier.IsEmptyOrNull()).ToLookup(o => o.EventSource.ServerIdentifier);
            foreach (string eventSource in serverIDGrp.Select(o => o.Key)) {
                ulong maxServerIdPunch = serverIDGrp[eventSource].Max(o => o.MaxServerIdPunch);
                ((IList<ServerIdentifierMaxIdPunch>)this.ServerIdentifiersMaxIdPunches).Add(new ServerIdentifierMaxIdPunch(eventSource, maxServerIdPunch));
            }
            Flags = timeClockStatus == EmployeeTimeClockStatuses.Disabled ? ClientEmployeeFlags.TimeClockStatusDisabled : ClientEmployeeFlags.None;
        }

        public static IEnumerable<ClientEmployee> GetAll(Session session) {
            return GetAll(session, 1000);
        }

        public static IEnumerable<ClientEmployee> GetAll(Session session, int maxEmployees) {
            var list = new List<ClientEmployee>();
            var query = from employee in session.GetQuery<DbEmployee>()
                        where !employee.Demo
                        select new {
                            employee.ID,
                            employee.Name,
                            employee.LastName,
                            employee.TimeClockStatus
                        };
            foreach (var item in query) {
                list.Add(new ClientEmployee(session, item.ID, item.Name, item.LastName, item.TimeClockStatus));
            }
            // Removes entries at indices picked by Dice.Next until the count no longer exceeds
            // maxEmployees; the one-argument overload passes 1000.
            while (list.Count > maxEmployees) {
                list.RemoveAt(Dice.Next(0, list.Count - 1));
            }
            return list;
        }
    }
}
