/*
 * Asks the server to delete one employee, named by client database GUID and employee id, on the
 * short timeout; only the base response fields come back.
 */
using System;

namespace IxdaTor.TimeAndAttendance.Core.Mobile {
  public class DeleteEmployee: ServerResponse {
    public DeleteEmployee() { }
    public DeleteEmployee(System.Net.WebException ex) : base(ex) { }

    public static DeleteEmployee Get(ServerIdentification serverIdentification, Guid clientDbGUID, int idEmployee) {
      Request<DeleteEmployee> serverRequest = new Request<DeleteEmployee>(serverIdentification) {
        Parameters = { { "ClientDbGUID", clientDbGUID }, { "IDEmployee", idEmployee } }
      };
      return serverRequest.Make();
    }
  }
}
