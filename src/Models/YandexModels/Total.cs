/*
 * Total amount. Only amount is serialized, and it holds invariant-culture decimal text such as
 * "150.5" when Order's constructor builds it.
 */
using Newtonsoft.Json;

namespace YandexPay.Sdk.Models.YandexModels
{
    public class Total
    {
        [JsonProperty("amount")]
        public string Amount { get; set; }
        
        [JsonIgnore]
        public string ExternalAmount { get; set; }
        
        [JsonIgnore]
        public string PointsAmount { get; set; }
        
        [JsonIgnore]
        public string Label { get; set; }
    }
}
