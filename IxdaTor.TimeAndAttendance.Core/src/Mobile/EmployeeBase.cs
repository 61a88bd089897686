/*
 * Base employee data: a client id and an identifier string.
 */
using System.ComponentModel.DataAnnotations;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core.Mobile {
  public class EmployeeBase {
    public int ClientID { get; set; }
    public string Identifier { get; set; }
  }
}
