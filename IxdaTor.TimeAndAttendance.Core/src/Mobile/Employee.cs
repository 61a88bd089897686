/*
 * Mobile employee record from the server. Setting IANATimeZoneIdentifier builds the matching
 * TimeZone first, so if that construction throws, the identifier keeps its old value.
 */
using System;

namespace IxdaTor.TimeAndAttendance.Core.Mobile {
  public class Employee : EmployeeBase {
    public string ActivationCode { get; set; }
    public string Code { get; set; }
    public Guid ClientDbGUID { get; set; }
    private string _IANATimeZoneIdentifier;
    public string IANATimeZoneIdentifier {
      get { return _IANATimeZoneIdentifier; }
      set {
        TimeZone = new TimeZone(value);
        _IANATimeZoneIdentifier = value;
      }
    }

    public TimeZone TimeZone { get; private set; }
  }
}
