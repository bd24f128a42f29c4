/*
 * Cart part of an order request. Only items and total take part in JSON, and the ignored
 * properties are skipped both when writing and when reading. Order's constructor fills it with a
 * single item.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace YandexPay.Sdk.Models.YandexModels
{
    public class Cart
    {
        [JsonProperty("items")]
        public ICollection<Item> Items { get; set; }
        
        [JsonProperty("total")]
        public Total Total { get; set; }
        
        [JsonIgnore]
        public string CartId { get; set; }
        
        [JsonIgnore]
        public string ExternalId { get; set; }
    
        [JsonIgnore]
        public object Coupons { get; set; }
        
        [JsonIgnore]
        public object Discounts { get; set; }
        
        [JsonIgnore]
        public object Measurements { get; set; }
    }
}
