/*
 * Message carrying a field id, a value and the IUser they belong to. The constructor fills three
 * of the four fields, and every property has a public setter.
 */
using Interfaces.Entities.Installation;
using Interfaces.Managers;

namespace Messages.Users
{
    public class UserFieldCancelUpdateMessage : IMessageBase
    {
        private int _IDField;
        /// <summary>
        /// Typed as object, so any value, including null, is stored as passed and must be cast by
        /// receivers.
        /// </summary>
        private object _Value;
        /// <summary>
        /// Not set by the constructor; it remains null until someone assigns FrameworkElement after
        /// construction.
        /// </summary>
        private object _FrameworkElement;
        private IUser _User;

        public UserFieldCancelUpdateMessage(int idField, object value, IUser user)
        {
            _IDField = idField;
            _Value = value;
            _User = user;
        }

        public IUser User
        {
            get
            {
                return _User;
            }

            set
            {
                _User = value;
            }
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
    }
}
