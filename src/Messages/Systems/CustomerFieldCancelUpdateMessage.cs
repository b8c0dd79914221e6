/*
 * Message carrying a field id, a value and the ICustomer they belong to. The constructor fills
 * three of the four fields, and every property has a public setter, so receivers may rewrite any
 * part.
 */
using Interfaces.Entities.General;
using Interfaces.Managers;

namespace Messages.Systems
{
    public class CustomerFieldCancelUpdateMessage : IMessageBase
    {
        #region fields
        private int _IDField;
        /// <summary>
        /// An object, so any value, including null, passes in unchecked and must be cast by
        /// receivers.
        /// </summary>
        private object _Value;
        /// <summary>
        /// The constructor does not set this, so it remains null until someone assigns
        /// FrameworkElement after building the message.
        /// </summary>
        private object _FrameworkElement;
        private ICustomer _Customer;
        #endregion
        public CustomerFieldCancelUpdateMessage(int idField, object value, ICustomer customer)
        {
            _IDField = idField;
            _Value = value;
            _Customer = customer;
        }

        public int IDField
        {
            get
            {
                return _IDField;
            }

            set
            {
                _IDField = value;
            }
        }

        public object Value
        {
            get
            {
                return _Value;
            }

            set
            {
                _Value = value;
            }
        }

        public object FrameworkElement
        {
            get
            {
                return _FrameworkElement;
            }

            set
            {
                _FrameworkElement = value;
            }
        }

        public ICustomer Customer
        {
            get
            {
                return _Customer;
            }

            set
            {
                _Customer = value;
            }
        }
    }
}
