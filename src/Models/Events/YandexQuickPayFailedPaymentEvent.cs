/*
 * Event payload holding the order id and the failure reason code as text.
 */
using System;

namespace YandexPay.Sdk.Models.Events;

public class YandexQuickPayFailedPaymentEvent
{
    public string FailedReasonCode { get; set; }
    public Guid OrderId { get; set; }
}
