/*
 * Message carrying a field id, a value and the IInstallation they belong to. The constructor fills
 * three of the four fields, and every property has a public setter, so any receiver may rewrite
 * the payload.
 */
using Interfaces.Entities.Installation;
using Interfaces.Managers;

namespace Messages.Installations
{
    public class InstallationFieldCancelUpdateMessage : IMessageBase
    {
        private int _IDField;
        /// <summary>
        /// Typed as object, so any value, including null, can be passed in. Receivers must cast it
        /// to the type they expect.
        /// </summary>
        private object _Value;
        /// <summary>
        /// Not taken by the constructor, so it stays null until someone assigns FrameworkElement
        /// after construction.
        /// </summary>
        private object _FrameworkElement;
        private IInstallation _Installation;

        public InstallationFieldCancelUpdateMessage(int idField, object value, IInstallation installation)
        {
            _IDField = idField;
            _Value = value;
            _Installation = installation;
        }

        public IInstallation Installation
        {
            get
            {
                return _Installation;
            }

            set
            {
                _Installation = value;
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
