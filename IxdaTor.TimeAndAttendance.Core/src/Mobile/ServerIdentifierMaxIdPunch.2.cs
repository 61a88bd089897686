/*
 * Immutable pairing of a server identifier with a highest punch id, both fixed by the constructor.
 */
using Newtonsoft.Json;

namespace IxdaTor.TimeAndAttendance.Core.Mobile {
  public class ServerIdentifierMaxIdPunch {
    public ulong MaxIdPunch { get; }
    public string ServerIdentifier { get; }

    public ServerIdentifierMaxIdPunch(string serverIdentifier, ulong maxIdPunch) {
      ServerIdentifier = serverIdentifier;
      MaxIdPunch = maxIdPunch;
    }
  }
}
