/*
 * Maps a ReasonCode to a Russian message that can be shown to the user when a payment fails.
 * Twenty-one codes have their own text, and every other value shares one fallback message.
 */
namespace YandexPay.Sdk.Enums
{
    public static class PaymentErrorCodeExtensions
    {

        /// <summary>
        /// Человекочитаемое сообщение.
        /// </summary>
        public static string GetDescription(this ReasonCode code)
        {
            // Each arm matches one exact enum value. Any member without an arm, such as UNKNOWN,
            // reaches the discard case and gets the generic unknown-error text, so a new reason
            // code only gets its own message once an arm is written for it.
            return code switch
            {
                ReasonCode.NOT_ENOUGH_FUNDS => "Недостаточно средств на счете покупателя.",
                ReasonCode.CARD_LIMIT_EXCEEDED => "Достигнуты лимиты по операциям с картой.",
                ReasonCode.CARD_EXPIRED => "Истек срок действия карты.",
                ReasonCode.CARD_OPERATION_NOT_AVAILABLE => "Операция недоступна для этой карты.",
                ReasonCode.TRANSACTION_ACQUIRING_ERROR => "Платеж отклонен. Попробуйте позже или выберите другой способ оплаты.",
                ReasonCode.INVALID_CONFIRMATION_CODE => "Неверно введен код подтверждения.",
                ReasonCode.THREEDS_ERROR => "Ошибка при прохождении 3DS.",
                ReasonCode.PAYMENT_TIMEOUT => "Время на оплату истекло. Попробуйте снова.",
                ReasonCode.ORDER_NOT_FOUND => "Заказ не найден.",
                ReasonCode.MERCHANT_AUTH_ERROR => "Ошибка авторизации продавца.",
                ReasonCode.INVALID_AMOUNT => "Некорректная сумма заказа.",
                ReasonCode.RECEIPT_ERROR => "Ошибка создания чека.",
                ReasonCode.CLIENTS_BANK_REJECT => "Операция отклонена банком покупателя.",
                ReasonCode.BINDING_NOT_FOUND => "Ошибка привязки карты.",
                ReasonCode.CARD_CHALLENGE_FAILED => "Не удалось верифицировать карту.",
                ReasonCode.ISSUER_COUNTRY_NOT_SUPPORTED => "Карта выпущена банком из неподдерживаемой страны.",
                ReasonCode.ORDER_TTL_REACHED => "Истек срок оплаты по ссылке.",
                ReasonCode.USER_DID_NOT_START_PAYMENT => "Покупатель не начал процесс оплаты.",
                ReasonCode.PAYMENT_RETRIED_BY_USER => "Покупатель начал новую попытку оплаты.",
                ReasonCode.ORDER_CANCELED => "Заказ отменен продавцом.",
                ReasonCode.USER_CANCELLED_PAYMENT => "Покупатель отменил оплату.",
                _ => "Неизвестная ошибка."
            };
        }
    }
}
