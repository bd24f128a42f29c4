/*
 * Exception for a cancelled operation. A null message gives the default Exception text.
 */
using System;

namespace YandexPay.Sdk.Exceptions
{
    public class CancellationOperationException : Exception
    {
        public CancellationOperationException(string message = null) : base(message)
        {
            
        }
    }
}
