/*
 * Registers a new account. Get posts the account details and captcha answer under the empty
 * identification, sends the cookie as a Cookie header and uses the short timeout. An unspecified
 * country is sent as "US". ErrorString adds a message for AlreadyExists, which EMailAlreadyExists
 * shares, and defers to the base for everything else.
 */
using Microsoft.Win32;
using Newtonsoft.Json.Linq;
using System;
using System.Net;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core.Mobile {
  public class CreateUser: ServerResponse {
    public CreateUser() { }
    public CreateUser(WebException ex) : base(ex) { }

    public static CreateUser Get(string cookie, int productKeySeed, string friendlyCompanyName, string eMail, string password, Country country, string companyName, string taxId, string zipCode, string regime, string captcha) {
      Request<CreateUser> serverRequest = new Request<CreateUser>(ServerIdentification.Empty) {
        Parameters = { { "ProductKey", productKeySeed }, { "FriendlyCompanyName", friendlyCompanyName }, { "EMail", eMail }, { "Password", password }, { "Country", Enum.GetName(typeof(Country), country == Country.unspecified ? Country.US : country) }, { "CompanyName", companyName }, { "TaxId", taxId }, { "ZipCode", zipCode }, { "Regime", regime }, { "Captcha", captcha } }
      };
      return serverRequest.Make(IxdaTor.TimeAndAttendance.Core.Mobile.Timeout.Short, cookie);
    }

    public override string ErrorString {
      get {
        if(ResultCode == ResultCode.AlreadyExists)
          return Local.GetString("La cuenta no puede ser registrada porque la dirección de correo electrónico fue registrada previamente.");
        return base.ErrorString;
      }
    }
  }
}
