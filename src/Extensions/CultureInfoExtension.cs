/*
 * Returns the ISO currency code of a culture's region, for example ru-RU gives RUB. A null culture
 * means the current culture.
 */
using System.Globalization;

namespace YandexPay.Sdk.Extensions
{
    public static class CultureInfoExtension
    {
        public static string GetCurrencyCode(this CultureInfo cultureInfo)
        {
            cultureInfo ??= CultureInfo.CurrentCulture;
            var region = new RegionInfo(cultureInfo.Name);
            return region.ISOCurrencySymbol;
        }
    }
}
