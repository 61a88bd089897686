/*
 * Holds a price in one of three currencies with a tax-inclusive total, and derives the subtotal
 * and tax from the total and TaxRate. ToString, ToLongString and ToLongHTML format it for display;
 * the long forms add a localized currency description.
 */
using System;
using System.Linq;

namespace IxdaTor.TimeAndAttendance.Core.Mobile {
  public class Price {
    private readonly string[] ALLOWED_CURRENCIES = new string[] { "MXN", "USD", "EUR" };

    private string _Currency;
    public string Currency {
      get { return _Currency; }
      set {
        // The check is case-sensitive, so "usd" or null is rejected.
        if(!ALLOWED_CURRENCIES.Contains(value))
          throw new ArgumentException("Invalid currency");
        _Currency = value;
      }
    }

    public char CurrencySymbol {
      get { return '$'; }
    }

    private decimal _Total;
    public decimal Total {
      get { return _Total; }
      set {
        // Amounts of 0.1 or less are rejected, so 0.1 itself throws.
        if(value <= 0.1M)
          throw new ArgumentException("Invalid amount");
        _Total = value;
      }
    }

    public decimal SubTotal {
      // TaxRate is a fraction: a total of 116 with TaxRate 0.16 gives a subtotal of 100 and a tax
      // of 16.
      get { return Total / (1 + TaxRate); }
    }

    public decimal Tax {
      get { return Total - SubTotal; }
    }

    public decimal TaxRate { get; set; }

    public PaymentMethod[] PaymentMethods { get; set; }

    /// <summary>
    /// Has a case for each allowed currency, used by ToLongHTML and ToLongString.
    /// </summary>
    private string Description {
      get {
        switch(Currency) {
          case "MXN":
            return Local.GetString("pesos mexicanos, IVA incluido");
          case "USD":
            return Local.GetString("dólares estadounidenses");
          case "EUR":
            return Local.GetString("euros");
          default:
            // Reached while Currency has not been set.
            throw new InvalidOperationException();
        }
      }
    }

    public override string ToString() {
      return string.Format("{0} {1} {2}", Currency, CurrencySymbol, Total);
    }

    public string ToLongHTML() {
      // Spaces become non-breaking entities so the bold amount, such as MXN $ 116, does not wrap.
      return string.Format("<b>{0}</b> ({1})", this.ToString().Replace(" ", "&nbsp;"), Description);
    }

    public string ToLongString() {
      return string.Format("{0} ({1})", this.ToString(), Description);
    }
  }
}
