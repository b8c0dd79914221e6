/*
 * Holds what a command needs to show an address info card: the address, its address type, a UI
 * mode and a system. The properties are unchecked get/set pairs. GetAddress returns the stored
 * address cast to whatever type the caller asks for.
 */
using Interfaces.Entities.Misc;
using Interfaces.Entities.Systems;
using Types.Entities.Misc;
using Types.General;

namespace Commands.CmdParameters.General
{
    public class CmdParamsShowAddrressInfoCard
    {
        #region Members

        private IAddress _Address;

        private AddressType _AddressType;

        private UIBehaviour _Mode;

        private ISystem _System;

        #endregion


        #region Public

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


        #endregion

        /// <summary>
        /// Going through object lets any T compile; the cast throws InvalidCastException if the
        /// address is not a T, and null passes through for reference types.
        /// </summary>
        public T GetAddress<T>()
        {
            return (T)(object)(_Address);
        }

        #endregion
    }
}
