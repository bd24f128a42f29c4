/*
 * Settings with snake_case JSON names. Server and AuthorizationToken always return fixed literals
 * and have no setters, so values read from JSON are ignored. OrderPrefix maps to order_mask.
 */
using Newtonsoft.Json;

namespace YandexPay.Sdk.Models
{
    public class YPayConfiguration
    {
        [JsonProperty("server")]
        public string Server => "https://pay.yandex.ru";
        
        [JsonProperty("authorization_token")]
        public string AuthorizationToken => "YOUR_AUTHORIZATION_TOKEN";
        
        [JsonProperty("branch_id")]
        public string BranchId { get; set; }

        [JsonProperty("order_mask")]
        public string OrderPrefix { get; set; } = "iiko-integration";
    }
}
