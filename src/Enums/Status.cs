namespace YandexPay.Sdk.Enums
{
    /// <summary>
    /// Статус операции.
    /// </summary>
    public enum Status
    {
        PENDING,
        SUCCESS,
        FAIL
    }
}
