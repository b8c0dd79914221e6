using Interfaces.Entities.Systems;
using Interfaces.Managers;

namespace Messages.Systems
{
    /// <summary>
    /// Message carrying a field id, a value and the ISystem they belong to. The constructor sets
    /// three fields, and every property is publicly settable, so one receiver's change is visible
    /// to the next.
    /// </summary>
    public class SystemFieldCancelUpdateMessage : IMessageBase
    {
        private int _IDField;
        /// <summary>
        /// Typed as object, so any value, including null, is stored as passed and must be cast by
        /// receivers.
        /// </summary>
        private object _Value;
        /// <summary>
        /// Not assigned by the constructor; it stays null until a sender sets FrameworkElement.
        /// </summary>
        private object _FrameworkElement;
        private ISystem _System;

        public SystemFieldCancelUpdateMessage(int idField, object value, ISystem system)
        {
            _IDField = idField;
            _Value = value;
            _System = system;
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

        public ISystem System
        {
            get
            {
                return _System;
            }

            set
            {
                _System = value;
            }
        }
    }
}
