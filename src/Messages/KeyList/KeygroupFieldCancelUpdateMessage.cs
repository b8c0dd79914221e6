/*
 * Message carrying a field id and a value typed as object, plus a FrameworkElement slot. Every
 * property has a public setter, so receivers can rewrite the payload.
 */
using Interfaces.Managers;

namespace Messages.KeyList
{
    public class KeygroupFieldCancelUpdateMessage : IMessageBase
    {
        private int _IDField;
        private object _DBValue;
        /// <summary>
        /// Never set by the constructor. It remains null unless a sender assigns FrameworkElement
        /// after building the message.
        /// </summary>
        private object _FrameworkElement;

        public KeygroupFieldCancelUpdateMessage(int idField, object dbValue)
        {
            _IDField = idField;
            _DBValue = dbValue;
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

        public object DBValue
        {
            get
            {
                return _DBValue;
            }

            set
            {
                _DBValue = value;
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
    }
}
