// Stand-in for the outside Plugin.Sdk package, which no registry serves: only the members this library calls.
using System;
using Newtonsoft.Json;

namespace Plugin.Sdk.Extensions
{
    public static class TimeSpanExtensions
    {
        public static TimeSpan Seconds(this int value) => TimeSpan.FromSeconds(value);

        public static TimeSpan Minutes(this int value) => TimeSpan.FromMinutes(value);
    }

    public static class JsonExtensions
    {
        /// <summary>
        /// Writes every property, nulls included.
        /// </summary>
        public static string ToJson(this object value, Formatting formatting) => JsonConvert.SerializeObject(value, formatting);
    }
}
