/*
 * Message pairing an int field id with an old value. The constructor sets both, and public setters
 * allow either to be replaced later.
 */
using Interfaces.Managers;

namespace Messages.RemotePDs
{
    public class ValidationRemotePDIDFieldFailsMessage : IMessageBase
    {
        private int _IDField;
        /// <summary>
        /// Typed as object, so a value type is boxed and a null passes through unchecked; receivers
        /// cast it back.
        /// </summary>
        private object _OldValue;

        public ValidationRemotePDIDFieldFailsMessage(int idField, object oldValue)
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
