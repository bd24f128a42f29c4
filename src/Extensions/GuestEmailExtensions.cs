/*
 * Stores a guest email per order in an IAppCache under a key made from the order id plus a fixed
 * suffix. GetGuestEmail returns null when the entry is missing, empty or only whitespace, so a
 * saved "   " reads back as null. Saving and reading must use the same cache instance.
 */
using LazyCache;
using Resto.Front.Api.Data.Orders;

namespace YandexPay.Sdk.Extensions
{
    public static class GuestEmailExtensions
    {
        private static string YandexPayGuestEmailDataKey(IOrder order)
        {
            return $"{order.Id}:YandexPayGuestEmail";
        }
        
        public static void SaveGuestEmail(this IOrder order, string email, IAppCache appCache)
        {
            appCache.Add(YandexPayGuestEmailDataKey(order), email);
        }
        
        public static string GetGuestEmail(this IOrder order, IAppCache appCache)
        {
            var email = appCache.Get<string>(YandexPayGuestEmailDataKey(order));
            if (string.IsNullOrWhiteSpace(email))
            {
                return null;
            }

            return email;
        }
    }
}
