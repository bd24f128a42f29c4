/*
 * Payment failure that can carry a reason code string along with the message.
 */
using System;

namespace YandexPay.Sdk.Exceptions
{
    public class YandexQuickPaymentException : Exception
    {
        public string FailedReasonCode { get; }

        public YandexQuickPaymentException()
        {
        }

        public YandexQuickPaymentException(string message)
            : base(message)
        {
        }
        
        public YandexQuickPaymentException(string message, Exception inner)
            : base(message, inner)
        {
        }
        
        /// <summary>
        /// The reason code comes first and the message second. A call with a single string goes to
        /// the message-only constructor instead and leaves FailedReasonCode null.
        /// </summary>
        public YandexQuickPaymentException(string failedReasonCode, string message)
            : base(message)
        {
            FailedReasonCode = failedReasonCode;
        }
        
        public YandexQuickPaymentException(string failedReasonCode, string message, Exception inner)
            : base(message, inner)
        {
            FailedReasonCode = failedReasonCode;
        }
    }
}
