/*
 * Groups an IAddress, an AddressType and an ISystem. The constructor sets all three, and each has
 * a public setter.
 */
using Interfaces.Entities.Misc;
using Interfaces.Entities.Systems;
using Interfaces.Managers;
using Types.Entities.Misc;

namespace MessagesManager.Messages.General
{
    public class AddressChangedMessage : IMessageBase
    {
        #region "Atributos"
        private IAddress _Address;
        private AddressType _AddressType;
        /// <summary>
        /// Inside this class, the simple name System refers to the property below rather than the
        /// namespace, so namespace references here would need global::System.
        /// </summary>
        private ISystem _System;
        #endregion
        #region "Constructores"
        public AddressChangedMessage(IAddress address, AddressType addressType, ISystem system)
        {
            _Address = address;
            _AddressType = addressType;
            _System = system;
        }
        #endregion
        #region "Propiedades"
        /// <summary>
        /// Every property is writable, so the values read from the message may differ from the
        /// constructor arguments if any code changed them in between.
        /// </summary>
        public IAddress Address
        {
            get { return _Address; }
            set { _Address = value; }
        }
        public AddressType AddressType
        {
            get { return _AddressType; }
            set { _AddressType = value; }
        }
        public ISystem System
        {
            get { return _System; }
            set { _System = value; }
        }
        #endregion
    }
}
