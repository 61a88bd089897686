/*
 * Requests a captcha from the server under the empty identification and returns the reply, whose
 * ImageBase64 is filled from the reply JSON.
 */
using Newtonsoft.Json.Linq;
using System.Net;

namespace IxdaTor.TimeAndAttendance.Core.Mobile {
  public class Captcha : ServerResponse {
    public string ImageBase64 { get; set; }

    public Captcha() { }
    public Captcha(WebException ex) : base(ex) { }

    public static Captcha Get() {
      Request<Captcha> serverRequest = new Request<Captcha>(ServerIdentification.Empty);
      return serverRequest.Make();
    }
  }
}
