/*
 * Fetches the account's mobile employees and credits with a parameterless request on the short
 * timeout.
 */
using System.Net;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core.Mobile {
  public class UserEmployees: UserBase {
    public UserEmployees() { }
    public UserEmployees(WebException ex) : base(ex) { }

    public Employee[] Employees { get; set; }
    public int VirtualAvailableCredits { get; set; }

    public static UserEmployees Get(ServerIdentification serverIdentification) {
      Request<UserEmployees> serverRequest = new Request<UserEmployees>(serverIdentification);
      UserEmployees result = serverRequest.Make();
      // A reply that has no Employees, or a null one, leaves the property null; an empty array
      // lets callers iterate without checks.
      if(result != null && result.Employees == null)
        result.Employees = new Employee[0];
      return result;
    }
  }
}
