/*
 * Passes a system's exporting information to the view that shows it; the reference is stored as
 * given, with no null check, and the expression-bodied getter returns it read-only, with no setter
 * for later changes.
 */
using ParametersManager.Parameters.Base;
using Interfaces.Entities.Misc.System;

namespace ParametersManager.Parameters.SystemInformation
{
    public class ShowSystemExportingInfoParameter : BaseParameter
    {

        #region Fields
        ISystemExportingInformation _SystemExportingInformation;
        #endregion

        #region Constructors

        public ShowSystemExportingInfoParameter(ISystemExportingInformation systemExportingInformation)
        {
            _SystemExportingInformation = systemExportingInformation;
        }


        #endregion

        #region Properties
        public ISystemExportingInformation SystemExportingInformation { get => _SystemExportingInformation; }
        #endregion
    }
}
