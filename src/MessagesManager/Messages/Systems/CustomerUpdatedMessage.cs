/*
 * Carries an ICustomer plus a separate integer customer ID, both settable.
 */
using Interfaces.Entities.General;
using Interfaces.Managers;

namespace MessagesManager.Messages.Systems
{
    public class CustomerUpdatedMessage : IMessageBase
    {
        private int _IDCustomer;
        private ICustomer _Customer;

        /// <summary>
        /// The constructor never sets this, so it stays zero unless a caller assigns it afterwards.
        /// </summary>
        public int IDCustomer { get => _IDCustomer; set => _IDCustomer = value; }
        public ICustomer Customer { get => _Customer; set => _Customer = value; }

        public CustomerUpdatedMessage(ICustomer customer)
        {
            _Customer = customer;
        }
    }
}
