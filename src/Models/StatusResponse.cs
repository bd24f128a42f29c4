/*
 * Holds the order object that a status reply carries under the "order" key.
 */
using Newtonsoft.Json;
using YandexPay.Sdk.Models.YandexModels;

namespace YandexPay.Sdk.Models
{
    public class StatusResponse
    {
        [JsonProperty("order")]
        public Order Order { get; set; }
    }
}
