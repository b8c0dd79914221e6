/*
 * Carries an address, its type, a system and a UI mode to a command that updates the address and
 * closes its card. It holds the same four kinds of value as the address info card parameters but
 * has no generic accessor; every property is an unchecked get/set pair.
 */
using Interfaces.Entities.Misc;
using Interfaces.Entities.Systems;
using Types.Entities.Misc;
using Types.General;

namespace Commands.CmdParameters.General
{
    public class CmdParamsUpdateAddressAndCloseCard
    {
        #region Members

        private IAddress _Address;

        private AddressType _AddressType;

        /// <summary>
        /// Null until assigned; nothing here links it to the address.
        /// </summary>
        private ISystem _System;

        private UIBehaviour _Mode;

        #endregion


        #region Properties

        public IAddress Address
        {
            get
            {
                return _Address;
            }
            set
            {
                _Address = value;
            }
        }

        public AddressType AddressType
        {
            get
            {
                return _AddressType;
            }
            set
            {
                _AddressType = value;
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

        public UIBehaviour Mode
        {
            get
            {
                return _Mode;
            }
            set
            {
                _Mode = value;
            }
        }


        #endregion
    }
}
