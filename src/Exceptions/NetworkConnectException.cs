/*
 * Signals a network failure, and the retry pipelines in RetryPolicyExtension retry on this type.
 * TransactionId is set only by the two constructors that take it and is null otherwise.
 */
using System;

namespace YandexPay.Sdk.Exceptions;

public class NetworkConnectException : Exception
{
    public string TransactionId { get; }

    public NetworkConnectException()
    {
    }

    public NetworkConnectException(string message)
        : base(message)
    {
    }

    public NetworkConnectException(string message, string transactionId)
        : base(message)
    {
        TransactionId = transactionId;
    }
    
    public NetworkConnectException(string message, Exception innerException)
        : base(message, innerException)
    {
    }
    
    public NetworkConnectException(string message, string transactionId, Exception innerException)
        : base(message, innerException)
    {
        TransactionId = transactionId;
    }
}
