/*
 * One cart line. Only productId, quantity, title and total are written to or read from JSON, and
 * the rest are JsonIgnore. Amounts are strings, so the caller formats them; Order's constructor
 * uses invariant culture, which gives "1234.50" for 1234.50m.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace YandexPay.Sdk.Models.YandexModels
{
    public class Item
    {
        [JsonProperty("productId")]
        public string ProductId { get; set; }

        [JsonProperty("quantity")]
        public Quantity Quantity { get; set; }

        [JsonIgnore]
        public string Type { get; set; }

        [JsonIgnore]
        public string SkuId { get; set; }

        [JsonProperty("title")]
        public string Title { get; set; }
        
        [JsonIgnore]
        public string Description { get; set; }

        /// <summary>
        /// Line amount as text. When the cart has one item, as Order's constructor builds it, this
        /// equals the cart total.
        /// </summary>
        [JsonProperty("total")]
        public string Total { get; set; }

        [JsonIgnore]
        public string Subtotal { get; set; }
        
        [JsonIgnore]
        public string DiscountedUnitPrice { get; set; }
        
        [JsonIgnore]
        public string UnitPrice { get; set; }

        [JsonIgnore]
        public string Measurements { get; set; }
        
        [JsonIgnore]
        public string Receipt { get; set; }

        [JsonIgnore]
        public string FinalPrice { get; set; }

        [JsonIgnore]
        public string PointsAmount { get; set; }

        [JsonIgnore]
        public JObject Features { get; set; }
    }
}
