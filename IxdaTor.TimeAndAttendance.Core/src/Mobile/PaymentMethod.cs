/*
 * Payment methods with implicit values 0 through 3, so CARD is the default.
 */
namespace IxdaTor.TimeAndAttendance.Core.Mobile
{
    public enum PaymentMethod
    {
        CARD,
        OXXO,
        PP,
        SPEI
    }
}
