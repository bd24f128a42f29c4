/*
 * Order model for requests and responses. It serializes currency, cart, order id, fiscal contact
 * and the quickpay session token, and also maps payment status, reason and reason code. The
 * convenience constructor builds a one-item cart from a sum and a count, and the nested converter
 * reads reason code strings without failing on unknown values.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using YandexPay.Sdk.Enums;
using YandexPay.Sdk.Extensions;

namespace YandexPay.Sdk.Models.YandexModels
{
    public class Order
    {
        [JsonProperty("currencyCode")]
        public string CurrencyCode { get; set; }
        
        [JsonProperty("cart")]
        public Cart Cart { get; set; }
        
        [JsonIgnore]
        public string MerchantId { get; set; }
        
        [JsonIgnore]
        public string OrderAmount { get; set; }
        
        [JsonProperty("orderId")]
        public string OrderId { get; set; }
        
        [JsonIgnore]
        public PaymentMethod PaymentMethod { get; set; }
        
        [JsonIgnore]
        public object ShippingMethod { get; set; }
        
        [JsonIgnore]
        public object Metadata { get; set; }
        
        [JsonIgnore]
        public DateTime? Created { get; set; }
        
        [JsonIgnore]
        public DateTime? Updated { get; set; }

        /// <summary>
        /// Nullable, so a missing value stays null. GetCheckStatusPipeline keeps polling while this
        /// is PENDING and ReasonCode is null.
        /// </summary>
        [JsonProperty("paymentStatus")]
        public PaymentStatus? PaymentStatus { get; set; }

        [JsonProperty("reason")]
        public object Reason { get; set; }

        [JsonProperty("reasonCode")]
        [JsonConverter(typeof(ReasonCodeConverter))]
        public ReasonCode? ReasonCode { get; set; }

        [JsonIgnore]
        public string PaymentUrl { get; set; }
        
        [JsonIgnore]
        public bool IsPrepayment { get; set; }
        
        [JsonProperty("fiscalContact")]
        public string FiscalContact { get; set; }
        
        [JsonIgnore]
        public string SplitCode { get; set; }
        
        [JsonIgnore]
        public object CoolingPeriodExpiresAt { get; set; }

        [JsonProperty("quickpaySession")]
        public string Token { get; set; }


        public Order()
        {
           
        }

        /// <summary>
        /// Example: ("A1", 150.5m, 2, token) gives one item with total "150.5", count "2" and
        /// ProductId "1", plus a cart total of "150.5". The sum goes into both amounts unchanged
        /// and is not multiplied by count.
        /// </summary>
        public Order(string orderId, decimal sum, int count, string token, CultureInfo cultureInfo = null)
        {
            OrderId = orderId;
            Cart = new Cart()
            {
                Items = new List<Item>
                {
                    new Item()
                    {
                        // Invariant culture always uses a dot as the decimal separator, so a ru-RU
                        // machine still sends "150.5" rather than "150,5".
                        Total = sum.ToString(CultureInfo.InvariantCulture),
                        ProductId = "1",
                        Quantity = new Quantity()
                        {
                            Count = count.ToString()
                        },
                        Title = "Продажа iiko"
                    }
                },

                Total = new Total()
                {
                    Amount = sum.ToString(CultureInfo.InvariantCulture)
                }
            };
            
            Token = token;
            // GetCurrencyCode accepts null and uses the current culture, so the default argument
            // works here.
            CurrencyCode = cultureInfo.GetCurrencyCode();
            PaymentStatus = null;
        }


        /// <summary>
        /// Lenient reader for ReasonCode: a null token gives null, and a blank or unrecognised
        /// string gives UNKNOWN, so an unexpected value from the server does not fail the whole
        /// deserialization.
        /// </summary>
        public class ReasonCodeConverter : StringEnumConverter
        {
            public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
            {
                if (reader.TokenType == JsonToken.Null)
                {
                    return null;
                }

                if (reader.TokenType == JsonToken.String)
                {
                    // Parsing ignores case, so "not_enough_funds" gives NOT_ENOUGH_FUNDS, and
                    // Enum.TryParse also accepts numeric strings. The type is written as
                    // Enums.ReasonCode because the property named ReasonCode hides it inside
                    // Order.
                    var s = reader.Value?.ToString();
                    if (string.IsNullOrWhiteSpace(s))
                    {
                        return Enums.ReasonCode.UNKNOWN;
                    }

                    if (Enum.TryParse<Enums.ReasonCode>(s, ignoreCase: true, out var code))
                    {
                        return code;
                    }

                    return Enums.ReasonCode.UNKNOWN;
                }

                // Tokens that are neither null nor a string, such as integers, get
                // StringEnumConverter's default handling.
                return base.ReadJson(reader, objectType, existingValue, serializer);
            }
        }
    }
}
