/*
 * Account fields shared by user replies, filled from reply JSON, plus derived pricing and
 * demo-expiry values.
 */
using System;
using System.Linq;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core.Mobile {
	public abstract class UserBase: ServerResponse {
    public UserBase() { }
    public UserBase(System.Net.WebException ex) : base(ex) { }

    public bool UserExists { get; set; }
    public Price[] PricesPerCredit { get; set; }
    /// <summary>
    /// Picks MXN for Mexico, EUR for Spain and USD otherwise, then the single price in that
    /// currency. It is null when no prices were sent, and Single throws when none or several match.
    /// Reading it may start the ClientLocation network lookup.
    /// </summary>
    public Price PricePerEmployeePerMonth {
      get {
        string currency = "USD";
        if(ClientLocation.Country == IxdaTor.Util.Country.MX)
          currency = "MXN";
        else if(ClientLocation.Country == IxdaTor.Util.Country.ES)
          currency = "EUR";
        return PricesPerCredit?.Single(o => o.Currency == currency);
      }
    }
    public int MaxDays { get; set; }
    public int MaxEmployees { get; set; }
    public int RemainingDays { get; set; }
    public string FriendlyCompanyName { get; set; }
    public string Country { get; set; }
    public string EMail { get; set; }
    public string CompanyName { get; set; }
    public string TaxId { get; set; }
    public string ZipCode { get; set; }
    public string Regime { get; set; }

    /// <summary>
    /// A RemainingDays of 0 is not yet expired; only negative values count.
    /// </summary>
    public bool IsDemoExpired { get { return IsDemo && RemainingDays < 0; } }
  }
}
