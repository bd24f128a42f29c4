/*
 * Names an order's payment states; the members take default values, PENDING being 0 and FAILED 7.
 */
namespace YandexPay.Sdk.Enums
{
    /// <summary>
    /// Статус оплаты заказа.
    /// </summary>
    public enum PaymentStatus
    {
        PENDING,
        AUTHORIZED,
        CAPTURED,
        VOIDED,
        REFUNDED,
        CONFIRMED,
        PARTIALLY_REFUNDED,
        FAILED
    }
}
