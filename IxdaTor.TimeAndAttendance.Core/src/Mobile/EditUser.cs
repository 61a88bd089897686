/*
 * Updates account details. Get sends the e-mail, company data, old and new passwords and captcha
 * answer for the given identification, with the cookie header and the short timeout. An
 * unspecified country is sent as "US", and errors use the base messages.
 */
using System;
using System.Net;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core.Mobile {
  public class EditUser: ServerResponse {
    public EditUser() { }
    public EditUser(WebException ex) : base(ex) { }

    public static EditUser Get(ServerIdentification serverIdentification, string cookie, string eMail, string friendlyCompanyName, string oldPassword, string newPassword, Country country, string companyName, string taxId, string zipCode, string regime, string captcha) {
      Request<EditUser> serverRequest = new Request<EditUser>(serverIdentification) {
        Parameters = { { "EMail", eMail }, { "FriendlyCompanyName", friendlyCompanyName }, { "OldPassword", oldPassword }, { "NewPassword", newPassword }, { "Country", Enum.GetName(typeof(Country), country == Country.unspecified ? Country.US : country) }, { "CompanyName", companyName }, { "TaxId", taxId }, { "ZipCode", zipCode }, { "Regime", regime }, { "Captcha", captcha } }
      };
      return serverRequest.Make(IxdaTor.TimeAndAttendance.Core.Mobile.Timeout.Short, cookie);
    }
  }
}
