using System;
using YandexPay.Sdk.Enums;

namespace YandexPay.Sdk.Models
{
    /// <summary>
    /// Итог платежа: при неуспехе несет исключение, которое его вызвало.
    /// </summary>
    public class YandexTransaction
    {
        public YandexTransactionStatus Status { get; set; }
        
        public Exception Exception { get; set; }
    }
}
