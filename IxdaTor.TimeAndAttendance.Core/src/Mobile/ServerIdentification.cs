/*
 * Identifies the client database and account for API calls. Built from a GUID alone it has null
 * credentials, counts as a demo and sends requests to the demo API. Empty has empty-string
 * credentials, so it is not a demo. Equality compares GUID, e-mail and password values.
 */
using System;

namespace IxdaTor.TimeAndAttendance.Core.Mobile {
  public class ServerIdentification: IEquatable<ServerIdentification> {
    public ServerIdentification(Guid clientDbGUID) {
      ClientDbGUID = clientDbGUID;
    }
    public ServerIdentification(Guid clientDbGUID, string eMail, string password): this(clientDbGUID) {
      EMail = eMail;
      Password = password;
    }

    private static ServerIdentification _Empty;
    public static ServerIdentification Empty {
      get {
        _Empty = _Empty ?? new ServerIdentification(Guid.Empty, string.Empty, string.Empty);
        return _Empty;
      }
    }

    public Guid? ClientDbGUID { get; }
    public string EMail { get; }
    public string Password { get; }

    public bool IsDemo { get { return EMail == null && Password == null; } }

    public bool Equals(ServerIdentification other) {
      return ClientDbGUID == other.ClientDbGUID &&
        EMail == other.EMail &&
        Password == other.Password;
    }
  }
}
