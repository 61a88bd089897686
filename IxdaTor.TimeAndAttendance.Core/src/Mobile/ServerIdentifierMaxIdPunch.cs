/*
 * Pairs a server identifier with the highest punch id this client already stores from it; it is
 * serialized inside each employee summary.
 */
using IxdaTor.TimeAndAttendance.Core;

namespace IxdaTor.TimeAndAttendance.Core.Mobile {
    public struct ServerIdentifierMaxIdPunch {
        public string ServerIdentifier {
            get;
            set;
        }
        public ulong MaxIdPunch {
            get;
            set;
        }
        public ServerIdentifierMaxIdPunch(string serverIdentifier, ulong maxIdPunch) {
            ServerIdentifier = serverIdentifier;
            MaxIdPunch = maxIdPunch;
        }
    }
}
