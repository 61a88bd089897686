/*
 * Billing state of the account. Get sends a parameterless request for the given identification on
 * the short timeout, and the reply fills these credit and period fields along with the shared
 * account fields.
 */
using System;
using System.Net;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core.Mobile {
  public class UserBilling: UserBase {
    public int AvailableCredits { get; set; }
    public int CurrentPeriod { get; set; }
    public DateTime CurrentPeriodEnd { get; set; }
    public DateTime CurrentPeriodStart { get; set; }
    public int EmployeesCount { get; set; }
    public DateTime EstimatedMaxDatePayed { get; set; }
    public DateTime FirstCreditPurchaseDateTime { get; set; }
    public DateTime FirstPurchaseDateTimbreme { get; set; }
    public Credit[] LatestCredits { get; set; }
    public int MissingCreditsForCurrentPeriod { get; set; }
    public UserBilling() { }
    public UserBilling(WebException ex) : base(ex) { }

    public static UserBilling Get(ServerIdentification serverIdentification) {
      Request<UserBilling> serverRequest = new Request<UserBilling>(serverIdentification);
      return serverRequest.Make();
    }
  }
}
