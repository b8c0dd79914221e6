/*
 * Message pairing an int field id with an old value. The constructor sets both, and both remain
 * writable through public setters.
 */
using Interfaces.Managers;

namespace Messages.Systems
{
    public class ValidationCustomerIDFieldFailsMessage : IMessageBase
    {
        private int _IDField;
        /// <summary>
        /// An object, so a value type is boxed and null is accepted; receivers cast it back.
        /// </summary>
        private object _OldValue;

        public ValidationCustomerIDFieldFailsMessage(int idField, object oldValue)
        {
            _IDField = idField;
            _OldValue = oldValue;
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

        public object OldValue
        {
            get
            {
                return _OldValue;
            }

            set
            {
                _OldValue = value;
            }
        }
    }
}
