/*
 * Checks the retry pipelines from RetryPolicyExtension by running callbacks that count their
 * attempts and return or throw chosen outcomes. The payment pipeline runs against an in-memory
 * operation service that holds the order's stored token, the network pipeline against thrown
 * errors, and the check-status pipeline against status replies that the Status helper parses from
 * JSON.
 */
using System;
using Newtonsoft.Json;
using Resto.Front.Api;
using Resto.Front.Api.Data.Orders;
using Xunit;
using YandexPay.Sdk.Enums;
using YandexPay.Sdk.Exceptions;
using YandexPay.Sdk.Extensions;
using YandexPay.Sdk.Models;
using YandexPay.Sdk.Services;

namespace YandexPay.Sdk.Tests;

public class PipelineTests
{
    [Theory]
    [InlineData("thrown token", 2)]
    [InlineData("failed token", 2)]
    [InlineData("failed other", 1)]
    public void PaymentPipeline_RetriesTokenFailuresOnly_AfterEmptyingTheToken(string firstOutcome, int expectedAttempts)
    {
        var order = new Order();
        var operationService = new InMemoryOperationService(order);
        // The token is stored before the pipeline is built; a token failure should leave it
        // emptied before the retry.
        operationService.AddOrderExternalData(YPayService.YTokenKey, "rejected-token", false, order);
        var pipeline = RetryPolicyExtension.GetPaymentPipeline(order.Id, operationService, new YPayService());
        var attempts = 0;

        var result = pipeline.Execute(() =>
        {
            // Every second attempt succeeds, so the attempt count shows whether a retry happened.
            if (++attempts > 1)
            {
                return new YandexTransaction { Status = YandexTransactionStatus.Success };
            }

            // The three cases are a thrown token exception, a failed result carrying a token
            // exception, and a failed result carrying another exception.
            return firstOutcome switch
            {
                "thrown token" => throw new YandexQuickPaymentTokenException(),
                "failed token" => new YandexTransaction { Status = YandexTransactionStatus.Failed, Exception = new YandexQuickPaymentTokenException() },
                _ => new YandexTransaction { Status = YandexTransactionStatus.Failed, Exception = new YandexQuickPaymentException() }
            };
        });

        Assert.Equal(expectedAttempts, attempts);
        Assert.Equal(expectedAttempts == 2 ? YandexTransactionStatus.Success : YandexTransactionStatus.Failed, result.Status);
        // After a retry the token is the empty string; without one it is left as stored.
        Assert.Equal(expectedAttempts == 2 ? "" : "rejected-token", operationService.TryGetOrderExternalDataByKey(order, YPayService.YTokenKey));
    }

    [Fact]
    public void PaymentPipeline_LetsOtherExceptionsOutAtOnce()
    {
        var order = new Order();
        var pipeline = RetryPolicyExtension.GetPaymentPipeline(order.Id, new InMemoryOperationService(order), new YPayService());
        var attempts = 0;

        // The type argument is given explicitly because the lambda only throws and has no return
        // type to infer.
        Assert.Throws<InvalidOperationException>(() => pipeline.Execute<YandexTransaction>(() => { attempts++; throw new InvalidOperationException(); }));
        Assert.Equal(1, attempts);
    }

    [Fact]
    public void NetworkPipeline_RetriesNetworkErrorsMaxAttemptsTimes_ThenThrows()
    {
        // maxAttempts 1 allows one retry after the first call, so a network error runs the
        // callback twice.
        var pipeline = RetryPolicyExtension.GetNetworkPipeline("Pay", maxAttempts: 1);
        var attempts = 0;

        Assert.Throws<NetworkConnectException>(() => pipeline.Execute(() => { attempts++; throw new NetworkConnectException(); }));
        Assert.Equal(2, attempts);

        attempts = 0;
        // Any other exception leaves after the single call.
        Assert.Throws<InvalidOperationException>(() => pipeline.Execute(() => { attempts++; throw new InvalidOperationException(); }));
        Assert.Equal(1, attempts);
    }

    [Fact]
    public void CheckStatusPipeline_PollsWhilePendingWithoutReason()
    {
        var pipeline = RetryPolicyExtension.GetCheckStatusPipeline();
        // The first reply, PENDING with no reason code, makes the pipeline poll again; the second,
        // CAPTURED, ends it.
        var replies = new[] { "{\"paymentStatus\":\"PENDING\"}", "{\"paymentStatus\":\"CAPTURED\"}" };
        var attempts = 0;

        var result = pipeline.Execute(() => Status(replies[attempts++]));

        Assert.Equal(2, attempts);
        Assert.Equal(PaymentStatus.CAPTURED, result.Data.Order.PaymentStatus);
    }

    [Fact]
    public void CheckStatusPipeline_EndsOnReasonCodeOrMissingOrder_LetsCallbackExceptionOutAsItself()
    {
        var pipeline = RetryPolicyExtension.GetCheckStatusPipeline();
        var attempts = 0;

        var result = pipeline.Execute(() =>
        {
            attempts++;
            // PENDING together with a reason code ends polling at once.
            return Status("{\"paymentStatus\":\"PENDING\",\"reasonCode\":\"PAYMENT_TIMEOUT\"}");
        });
        Assert.Equal(1, attempts);
        Assert.Equal(ReasonCode.PAYMENT_TIMEOUT, result.Data.Order.ReasonCode);
        // A reply with no data also ends polling, and it is returned as it is.
        Assert.Null(pipeline.Execute(() => new Response<StatusResponse>()).Data);

        // An exception from the callback comes out with its own type and message, not wrapped.
        var thrown = Assert.Throws<InvalidOperationException>(() => pipeline.Execute<Response<StatusResponse>>(() => throw new InvalidOperationException("boom")));
        Assert.Equal("boom", thrown.Message);
    }

    /// <summary>
    /// Wraps the order JSON as a reply, so Status("{}") parses {"data":{"order":{}}}.
    /// </summary>
    private static Response<StatusResponse> Status(string orderJson) =>
        JsonConvert.DeserializeObject<Response<StatusResponse>>($"{{\"data\":{{\"order\":{orderJson}}}}}");
}
