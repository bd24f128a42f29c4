/*
 * Builds Polly resilience pipelines for payments. One retries a payment when its token fails, one
 * retries on network errors, and one polls payment status until it leaves the pending state or a
 * timeout stops it. Each pipeline waits 1.Seconds() between attempts and logs retries through an
 * optional Serilog logger.
 */
using System;
using System.Threading.Tasks;
using Plugin.Sdk.Extensions;
using Polly;
using Polly.Retry;
using Resto.Front.Api;
using Serilog;
using YandexPay.Sdk.Enums;
using YandexPay.Sdk.Exceptions;
using YandexPay.Sdk.Interfaces;
using YandexPay.Sdk.Models;

namespace YandexPay.Sdk.Extensions
{
    public static class RetryPolicyExtension
    {
        /// <summary>
        /// Максимальное кол-во попыток обработки операции.
        /// </summary>
        private static readonly int _maxAttempts = 5;
        
        /// <summary>
        /// Политика повторов при ошибки в обработки платежа.
        /// </summary>
        public static ResiliencePipeline<YandexTransaction> GetPaymentPipeline(
            Guid orderId,
            IOperationService operationService, IYPayService yPayService,
            ILogger logger = null)
        {
            return new ResiliencePipelineBuilder<YandexTransaction>()
                .AddRetry(new RetryStrategyOptions<YandexTransaction>()
                {
                    MaxRetryAttempts = _maxAttempts,
                    Delay = 1.Seconds(),
                    ShouldHandle = args => new ValueTask<bool>(
                         args.Outcome.Exception is YandexQuickPaymentTokenException
                         || args.Outcome.Result?.Status == YandexTransactionStatus.Failed && args.Outcome.Result.Exception is YandexQuickPaymentTokenException
                    ),
                    OnRetry = args =>
                    {
                        // For a retry triggered by a result, Outcome.Exception is null, so the log
                        // entry carries no exception.
                        logger?.Error(args.Outcome.Exception,
                            "[{processor}:{method}] Error execute payment. Attempt: {count}",
                            "YPayPaymentProcessor", "Pay", args.AttemptNumber);
                        
                        // This runs before the delay and the next attempt, so whatever
                        // RemoveYToken changes for the order is already in place for the retry.
                        yPayService.RemoveYToken(orderId, false, operationService);
                        return default;
                    }
                }).Build();
        }
        
        /// <summary>
        /// Политика повторов при ошибки сети.
        /// </summary>
        public static ResiliencePipeline GetNetworkPipeline(string method, int? maxAttempts = default, ILogger logger = null)
        {
            return new ResiliencePipelineBuilder()
                .AddRetry(new RetryStrategyOptions()
                {
                    MaxRetryAttempts = maxAttempts ?? _maxAttempts,
                    ShouldHandle = args => new ValueTask<bool>(args.Outcome.Exception is NetworkConnectException),
                    Delay = 1.Seconds(),
                    OnRetry = args =>
                    {
                        logger?.Error(args.Outcome.Exception,
                            "[{processor}:{method}] Error network connect. Attempt: {attempt}",
                            "YPayPaymentProcessor", method, args.AttemptNumber);
                        return default;
                    }
                }).Build();
        }
        
        /// <summary>
        /// Политика повторов при проверке статуса платежа.
        /// </summary>
        public static ResiliencePipeline<Response<StatusResponse>> GetCheckStatusPipeline(
            ILogger logger = null)
        {
            // The timeout is added first, so it wraps the whole retry loop. Polling stops about a
            // minute after it starts, despite the near-unlimited retry count, and the pipeline
            // then throws Polly's TimeoutRejectedException.
            return new ResiliencePipelineBuilder<Response<StatusResponse>>().AddTimeout(1.Minutes())
                .AddRetry(new RetryStrategyOptions<Response<StatusResponse>>()
                {
                    MaxRetryAttempts = Int32.MaxValue,
                    Delay = 1.Seconds(),
                    ShouldHandle = args => new ValueTask<bool>(
                        args.Outcome.Exception is NetworkConnectException
                        || args.Outcome.Result?.Data?.Order?.PaymentStatus == PaymentStatus.PENDING && !args.Outcome.Result.Data.Order.ReasonCode.HasValue
                    ),
                    OnRetry = args =>
                    {
                        logger?.Error(args.Outcome.Exception,
                            "[{processor}:{method}] Error network connect. Attempt: {attempt}",
                            "YPayPaymentProcessor", "CheckStatus", args.AttemptNumber);
                        return default;
                    }
                }).Build();
        }
    }
}
