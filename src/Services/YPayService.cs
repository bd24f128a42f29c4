using System;
using Resto.Front.Api;
using YandexPay.Sdk.Interfaces;

namespace YandexPay.Sdk.Services
{
    public class YPayService : IYPayService
    {
        /// <summary>
        /// Ключ, под которым токен Yandex Pay хранится в данных заказа.
        /// </summary>
        public const string YTokenKey = "YandexPayToken";

        public void RemoveYToken(Guid orderId, bool isPublic, IOperationService operationService)
        {
            var order = operationService.GetOrderById(orderId);
            operationService.AddOrderExternalData(YTokenKey, string.Empty, isPublic, order);
        }
    }
}
