/*
 * Adds or updates a mobile employee on the server. It sends the database GUID, employee id,
 * identifier and the IANA id of the given time zone, which therefore must not be null. The reply
 * carries an activation code and available credits, and ErrorString adds messages for an expired
 * demo and for the employee limit.
 */
using System;
using System.Net;

namespace IxdaTor.TimeAndAttendance.Core.Mobile {
  public class InsertOrUpdateEmployee: ServerResponse {
    public InsertOrUpdateEmployee() { }
    public InsertOrUpdateEmployee(WebException ex) : base(ex) { }

    public string ActivationCode { get; set; }
    public int AvailableCredits { get; set; }

    public static InsertOrUpdateEmployee Get(ServerIdentification serverIdentification, Guid clientDbGUID, int employeeID, string identifier, TimeZone timeZone) {
      Request<InsertOrUpdateEmployee> serverRequest = new Request<InsertOrUpdateEmployee>(serverIdentification) {
        Parameters = { { "ClientDbGUID", clientDbGUID }, { "EmployeeID", employeeID }, { "Identifier", identifier }, { "IANAIdentifier", timeZone.IANAIdentifier } }
      };
      return serverRequest.Make();
    }

    public override string ErrorString {
      get {
        // Transport failures leave ResultCode at Success, so checking it first never hides a
        // low-level error message.
        if(ResultCode == ResultCode.DemoExpired)
          return Local.GetString("El periodo de prueba ha expirado, no es posible agregar o editar empleados móviles.");
        else if(ResultCode == ResultCode.NoMoreAllowed)
          return Local.GetString("El empleado no fue agregado debido a que se alcanzó el número máximo de trabajadores móviles permitidos.");
        return base.ErrorString;
      }
    }
  }
}
