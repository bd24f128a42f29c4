/*
 * Operation record in which every property is JsonIgnore, so Newtonsoft writes it as an empty
 * object and sets nothing when reading; its values come only from code. The dates are non-nullable
 * DateTime, so an unset instance holds DateTime.MinValue.
 */
using System;
using Newtonsoft.Json;
using YandexPay.Sdk.Enums;

namespace YandexPay.Sdk.Models.YandexModels
{
    public class Operation
    {
        [JsonIgnore]
        public Guid OperationId { get; set; }
        
        [JsonIgnore]
        public OperationType OperationType { get; set; }
        
        [JsonIgnore]
        public string OrderId { get; set; }
        
        [JsonIgnore]
        public string Amount { get; set; }
    
        [JsonIgnore]
        public Status Status { get; set; }
        
        [JsonIgnore]
        public object Reason { get; set; }
        
        [JsonIgnore]
        public object Params { get; set; }
        
        [JsonIgnore]
        public string ExternalOperationId { get; set; }
        
        [JsonIgnore]
        public DateTime Created { get; set; }
        
        [JsonIgnore]
        public DateTime Updated { get; set; }
        
        [JsonIgnore]
        public string ApprovalCode { get; set; }
    }
}
