/*
 * Item quantity. Only count is serialized, as a string such as "2" from Order's constructor.
 */
using Newtonsoft.Json;

namespace YandexPay.Sdk.Models.YandexModels
{
    public class Quantity
    {
        [JsonProperty("count")]
        public string Count { get; set; }
        
        [JsonIgnore]
        public string Available { get; set; }

        [JsonIgnore]
        public string Label { get; set; }
    }
}
