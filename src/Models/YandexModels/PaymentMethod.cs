/*
 * Payment method details. Every property is JsonIgnore, so none of them is read from or written to
 * JSON.
 */
using Newtonsoft.Json;

namespace YandexPay.Sdk.Models.YandexModels
{
    public class PaymentMethod
    {
        [JsonIgnore]
        public string MethodType { get; set; }
        
        [JsonIgnore]
        public string CardLast4 { get; set; }
        
        [JsonIgnore]
        public string CardNetwork { get; set; }
    }
}
