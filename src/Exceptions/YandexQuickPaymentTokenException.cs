/*
 * Token failure during payment. GetPaymentPipeline treats it as retryable and calls RemoveYToken
 * before each retry.
 */
using System;

namespace YandexPay.Sdk.Exceptions
{
    public class YandexQuickPaymentTokenException : Exception
    {
        public YandexQuickPaymentTokenException() { }
        public YandexQuickPaymentTokenException(string message) : base(message) { }
        public YandexQuickPaymentTokenException(string message, Exception inner) : base(message, inner) { }
    }
}
