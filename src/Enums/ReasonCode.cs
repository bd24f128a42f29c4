/*
 * Names why a payment failed. Besides UNKNOWN there are 21 members, and the tests expect each to
 * have its own distinct description.
 */
namespace YandexPay.Sdk.Enums
{
    /// <summary>
    /// Код причины неуспешной оплаты.
    /// </summary>
    public enum ReasonCode
    {
        /// <summary>
        /// Being first, UNKNOWN is 0 and so is the default value of the type.
        /// </summary>
        UNKNOWN,
        NOT_ENOUGH_FUNDS,
        CARD_LIMIT_EXCEEDED,
        CARD_EXPIRED,
        CARD_OPERATION_NOT_AVAILABLE,
        TRANSACTION_ACQUIRING_ERROR,
        INVALID_CONFIRMATION_CODE,
        THREEDS_ERROR,
        PAYMENT_TIMEOUT,
        ORDER_NOT_FOUND,
        MERCHANT_AUTH_ERROR,
        INVALID_AMOUNT,
        RECEIPT_ERROR,
        CLIENTS_BANK_REJECT,
        BINDING_NOT_FOUND,
        CARD_CHALLENGE_FAILED,
        ISSUER_COUNTRY_NOT_SUPPORTED,
        ORDER_TTL_REACHED,
        USER_DID_NOT_START_PAYMENT,
        PAYMENT_RETRIED_BY_USER,
        ORDER_CANCELED,
        USER_CANCELLED_PAYMENT
    }
}
