/*
 * Carries an ICustomer, stored by the constructor and replaceable through the Customer property,
 * with no null check.
 */
using Interfaces.Entities.General;
using Interfaces.Managers;

namespace MessagesManager.Messages.Systems
{
    public class CustomerAssignedMessage : IMessageBase
    {
        private ICustomer _Customer;

        public ICustomer Customer { get => _Customer; set => _Customer = value; }

        public CustomerAssignedMessage(ICustomer customer)
        {
            _Customer = customer;
        }
    }
}
