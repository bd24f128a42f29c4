/*
 * Names the kinds of payment operation; the members take default values 0 to 7.
 */
namespace YandexPay.Sdk.Enums
{
    /// <summary>
    /// Тип операции.
    /// </summary>
    public enum OperationType
    {
        AUTHORIZE,
        BIND_CARD,
        REFUND,
        CAPTURE,
        VOID,
        RECURRING,
        PREPAYMENT,
        SUBMIT
    }
}
