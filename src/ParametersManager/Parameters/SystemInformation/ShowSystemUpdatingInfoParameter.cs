/*
 * Hands a system's updating information to the view that shows it; the constructor keeps the
 * reference unchanged, null included, and SystemUpdatingInfo returns it with no setter.
 */
using ParametersManager.Parameters.Base;
using Interfaces.Entities.Misc.System;

namespace ParametersManager.Parameters.SystemInformation
{
    public class ShowSystemUpdatingInfoParameter : BaseParameter
    {

        #region Fields
        ISystemUpdatingInformation _SystemUpdatingInfo;
        #endregion

        #region Constructors

        public ShowSystemUpdatingInfoParameter(ISystemUpdatingInformation systemUpdatingInfo)
        {
            _SystemUpdatingInfo = systemUpdatingInfo;
        }


        #endregion

        #region Properties
        public ISystemUpdatingInformation SystemUpdatingInfo { get => _SystemUpdatingInfo; }
        #endregion
    }
}
