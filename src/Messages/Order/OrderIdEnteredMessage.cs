/*
 * Immutable message carrying one order id string, stored without any check.
 */
using Interfaces.Managers;

namespace Messages.Order
{
    public class OrderIdEnteredMessage : IMessageBase
    {
        public OrderIdEnteredMessage(string orderId)
        {
            OrderId = orderId;
        }

        public string OrderId { get; }
    }
}
