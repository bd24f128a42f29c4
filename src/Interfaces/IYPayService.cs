using System;
using Resto.Front.Api;

namespace YandexPay.Sdk.Interfaces
{
    public interface IYPayService
    {
        /// <summary>
        /// Удаляет токен Yandex Pay из данных заказа, чтобы следующая попытка оплаты его не нашла.
        /// </summary>
        void RemoveYToken(Guid orderId, bool isPublic, IOperationService operationService);
    }
}
