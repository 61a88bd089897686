using System.Linq;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.TimeAndAttendance.Core.Mobile;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    /// <summary>
    /// Texts shared by the mobile windows.
    /// </summary>
    public static class MobileCommon
    {
        /// <summary>
        /// The payment methods the monthly price of the service accepts, as HTML; empty when the server gave no price.
        /// </summary>
        public static string GetPaymentInfoString(UserBase userBase)
        {
            var paymentMethods = userBase?.PricePerEmployeePerMonth?.PaymentMethods;
            if (paymentMethods == null || paymentMethods.Length == 0)
            {
                return string.Empty;
            }
            return Local.GetString("Formas de pago: {0}.", string.Join(", ", paymentMethods.Select(o => "<b>" + GetPaymentMethodName(o) + "</b>")));
        }

        private static string GetPaymentMethodName(PaymentMethod paymentMethod)
        {
            switch (paymentMethod)
            {
                case PaymentMethod.CARD:
                    return Local.GetString("tarjeta de crédito o débito");
                case PaymentMethod.OXXO:
                    return Local.GetString("pago en tiendas OXXO");
                case PaymentMethod.PP:
                    return "PayPal";
                default:
                    return Local.GetString("transferencia electrónica (SPEI)");
            }
        }
    }
}
