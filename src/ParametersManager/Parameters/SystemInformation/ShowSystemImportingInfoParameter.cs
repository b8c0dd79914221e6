/*
 * Passes a system's importing information to its view; the reference is stored as given. The
 * property that returns it is named SystemUpdatingInfo, yet its type and value are the importing
 * information.
 */
using ParametersManager.Parameters.Base;
using Interfaces.Entities.Misc.System;

namespace ParametersManager.Parameters.SystemInformation
{
    public class ShowSystemImportingInfoParameter : BaseParameter
    {

        #region Fields
        ISystemImportingInformation _SystemImportingInfo;
        #endregion

        #region Constructors

        public ShowSystemImportingInfoParameter(ISystemImportingInformation systemImportingInfo)
        {
            _SystemImportingInfo = systemImportingInfo;
        }


        #endregion

        #region Properties
        public ISystemImportingInformation SystemUpdatingInfo { get => _SystemImportingInfo; }
        #endregion
    }
}
