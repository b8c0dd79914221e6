/*
 * Groups an address, its AddressType, a UIBehaviour and an ISystem into one read-only parameter
 * object. All four values come from the single constructor and are returned by plain getters with
 * no further logic.
 */
#region Using
using ParametersManager.Parameters.Base;
using Interfaces.Entities.Misc;
using Types.Entities.Misc;
using Types.General;
using Interfaces.Entities.Systems;
#endregion

namespace ParametersManager.Parameters.AddressInfo
{
    public class ShowAddressInfoCardParameter : BaseParameter
    {

        #region Properties

        public IAddress Address { get { return _Address; } }
        public AddressType AddressType { get { return _AddressType; } }
        public UIBehaviour Behaviour { get { return _Behaviour; } }
        public ISystem System { get { return _System; } }


        private IAddress _Address;
        private AddressType _AddressType;
        private UIBehaviour _Behaviour;
        private ISystem _System;
        #endregion

        #region Constructors

        /// <summary>
        /// Assigns each argument to its field in turn; none is validated, so null address or system
        /// references pass through as they are.
        /// </summary>
        public ShowAddressInfoCardParameter(IAddress address, AddressType addressType, UIBehaviour behaviour, ISystem system)
        {
            _Address = address;
            _AddressType = addressType;
            _Behaviour = behaviour;
            _System = system;
        }

        #endregion

        #region Private Helper Functions
        #endregion

    }

}
