namespace YandexPay.Sdk.Enums
{
    /// <summary>
    /// Итог обработки платежа.
    /// </summary>
    public enum YandexTransactionStatus
    {
        Success,
        Failed
    }
}
