/*
 * Per-order payment data with snake_case JSON names: order id, sale token and two flags. ToString
 * delegates to the ToJson extension with Formatting.None, so putting an instance into a log
 * message gives that JSON output.
 */
using System;
using Newtonsoft.Json;
using Plugin.Sdk.Extensions;

namespace YandexPay.Sdk.Models
{
    public class YPayData
    {
        [JsonProperty("order_id")]
        public Guid OrderId { get; set; }
        
        [JsonProperty("sale_token")]
        public string SaleToken { get; set; }
        
        [JsonProperty("is_show_notification_before_add_payment")]
        public bool IsShowNotificationBeforeAddPayment { get; set; }
        
        [JsonProperty("is_add_payment_automatically")]
        public bool IsAddPaymentAutomatically { get; set; }
        
        public override string ToString()
        {
            return this.ToJson(Formatting.None);
        }
    }
}
