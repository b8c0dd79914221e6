/*
 * Pairs a system with the UI behaviour for its creation-info view; the constructor takes the
 * system first and the mode second, mode is exposed as Behaviour, and both properties are
 * get-only, so neither can change after construction.
 */
using ParametersManager.Parameters.Base;
using Types.General;
using Interfaces.Entities.Systems;

namespace ParametersManager.Parameters.SystemInformation
{
    public class ShowSystemCreationInfoParameter : BaseParameter
    {

        #region Fields
        UIBehaviour _Behaviour;
        ISystem _System;
        #endregion

        #region Constructors
        public ShowSystemCreationInfoParameter(ISystem system, UIBehaviour mode)
        {
            _Behaviour = mode;
            _System = system;
        }


        #endregion

        #region Properties
        public UIBehaviour Behaviour { get => _Behaviour; }
        public ISystem System { get => _System; }
        #endregion
    }
}
