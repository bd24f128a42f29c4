// Stand-in for the point-of-sale host's API (Resto.Front.Api), which the host hands in: only the members
// this library calls, with an in-memory implementation of each for the example and the tests.
using System;
using System.Collections.Generic;
using System.Linq;
using Resto.Front.Api.Data.Orders;

namespace Resto.Front.Api.Data.Orders
{
    public interface IOrder
    {
        Guid Id { get; }
    }

    public class Order : IOrder
    {
        public Guid Id { get; } = Guid.NewGuid();
    }
}

namespace Resto.Front.Api
{
    public interface IOperationService
    {
        IOrder GetOrderById(Guid orderId);

        void AddOrderExternalData(string key, string value, bool isPublic, IOrder order);

        /// <summary>
        /// Null where the order holds nothing under the key.
        /// </summary>
        string TryGetOrderExternalDataByKey(IOrder order, string key);
    }

    public class InMemoryOperationService : IOperationService
    {
        private readonly Dictionary<Guid, IOrder> _orders;
        private readonly Dictionary<(Guid, string), string> _externalData = new Dictionary<(Guid, string), string>();

        public InMemoryOperationService(params IOrder[] orders)
        {
            _orders = orders.ToDictionary(order => order.Id);
        }

        public IOrder GetOrderById(Guid orderId) => _orders[orderId];

        public void AddOrderExternalData(string key, string value, bool isPublic, IOrder order) => _externalData[(order.Id, key)] = value;

        public string TryGetOrderExternalDataByKey(IOrder order, string key) =>
            _externalData.TryGetValue((order.Id, key), out var value) ? value : null;
    }
}
