using Newtonsoft.Json;

namespace YandexPay.Sdk.Models
{
    /// <summary>
    /// Ответ сервиса: полезные данные лежат в поле "data".
    /// </summary>
    public class Response<T>
    {
        [JsonProperty("data")]
        public T Data { get; set; }
    }
}
