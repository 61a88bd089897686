/*
 * Asks the server to deactivate one employee of a client database, named by database GUID and
 * employee id, on the short timeout; ActivationCode is read from the reply.
 */
using System;
using System.Net;

namespace IxdaTor.TimeAndAttendance.Core.Mobile {
  public class DeactivateEmployee: ServerResponse {
    public string ActivationCode { get; set; }

    public DeactivateEmployee() { }
    public DeactivateEmployee(WebException ex) : base(ex) { }

    public static DeactivateEmployee Get(ServerIdentification serverIdentification, Guid clientDbGUID, int idEmployee) {
      Request<DeactivateEmployee> serverRequest = new Request<DeactivateEmployee>(serverIdentification) {
        Parameters = { { "ClientDbGUID", clientDbGUID }, { "IDEmployee", idEmployee } }
      };
      return serverRequest.Make();
    }
  }
}
