/*
 * Process-wide Rx channel for failed quick-pay events: any code can call Publish on the shared
 * subject, and every current subscriber receives the event.
 */
using System;
using System.Reactive.Subjects;
using YandexPay.Sdk.Models.Events;

namespace YandexPay.Sdk.Events;

public static class RxYandexPayEvents
{
    public static ISubject<YandexQuickPayFailedPaymentEvent> QuickPayFailedPaymentEvents = new Subject<YandexQuickPayFailedPaymentEvent>();

    /// <summary>
    /// Subject.OnNext notifies observers synchronously on the calling thread, so a slow subscriber
    /// delays the publisher.
    /// </summary>
    public static void Publish(this ISubject<YandexQuickPayFailedPaymentEvent> handler, Guid orderId, string failedReasonCode)
    {
        handler.OnNext(new YandexQuickPayFailedPaymentEvent()
        {
            OrderId = orderId,
            FailedReasonCode = failedReasonCode
        });
    }
}
