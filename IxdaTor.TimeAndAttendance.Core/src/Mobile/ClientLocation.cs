/*
 * Finds the client's country by asking two lookup endpoints under ConfigIni.ServersURL in turn,
 * and exposes the result as a Country value. The code is cached in a static field once a lookup
 * gives a non-empty value.
 */
using Newtonsoft.Json.Linq;
using System;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core.Mobile {
  public static class ClientLocation {
    public static Country Country {
      get {
        // The code is upper-cased before parsing, so "mx" becomes "MX" and parses to Country.MX;
        // an empty code fails and gives unspecified.
        if(!Enum.TryParse(CountryCode, out Country result))
          result = Country.unspecified;
        return result;
      }
    }

    private static string _CountryCode;
    private static string CountryCode {
      get {
        // A failed lookup leaves the cache empty, so the next access tries both endpoints again.
        if(_CountryCode.IsEmptyOrNull())
          _CountryCode = GetCountryCodeFromIpdata();
        if(_CountryCode.IsEmptyOrNull())
          _CountryCode = GetCountryCodeFromNekudo();
        return _CountryCode?.ToUpperInvariant() ?? string.Empty;
      }
    }

    private static JObject DownloadJSON(string url) {
      JObject result = null;
      if(Networking.TryDownloadString(url, out string text)) {
        try {
          result = JObject.Parse(text);
        } catch {
        }
      }
      return result;
    }

    private static string GetCountryCodeFromIpdata() {
      return DownloadJSON(ConfigIni.ServersURL + "/ipdata?api-key=YOUR_IPDATA_API_KEY")?.SelectToken("country_code")?.ToString();
    }
    
    private static string GetCountryCodeFromNekudo() {
      return DownloadJSON(ConfigIni.ServersURL + "/ipapi/check?access_key=YOUR_IPAPI_ACCESS_KEY")?.SelectToken("country_code")?.ToString();
    }
  }
}
