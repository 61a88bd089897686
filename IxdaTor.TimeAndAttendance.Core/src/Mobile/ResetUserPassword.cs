/*
 * Asks the server to reset an account's password by e-mail, sending the captcha answer and cookie
 * under the empty identification with the short timeout.
 */
namespace IxdaTor.TimeAndAttendance.Core.Mobile {
  public class ResetUserPassword: ServerResponse {
    public ResetUserPassword() { }
    public ResetUserPassword(System.Net.WebException ex) : base(ex) { }

    public static ResetUserPassword Get(string cookie, string eMail, string captcha) {
      Request<ResetUserPassword> serverRequest = new Request<ResetUserPassword>(ServerIdentification.Empty) {
        Parameters = { { "EMail", eMail }, { "Captcha", captcha } }
      };
      return serverRequest.Make(IxdaTor.TimeAndAttendance.Core.Mobile.Timeout.Short, cookie);
    }
  }
}
