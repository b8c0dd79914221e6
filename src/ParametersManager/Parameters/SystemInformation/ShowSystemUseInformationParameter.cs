/*
 * Passes a system's use information to its view; the reference passed in is stored without checks
 * and read back, unchanged, through the get-only SystemUseInformation property.
 */
using ParametersManager.Parameters.Base;
using Interfaces.Entities.Misc.System;

namespace ParametersManager.Parameters.SystemInformation
{
    public class ShowSystemUseInformationParameter : BaseParameter
    {

        #region Fields
        ISystemUseInformation _SystemUseInformation;
        #endregion

        #region Constructors

        public ShowSystemUseInformationParameter(ISystemUseInformation systemUseInformation)
        {
            _SystemUseInformation = systemUseInformation;
        }


        #endregion

        #region Properties
        public ISystemUseInformation SystemUseInformation { get => _SystemUseInformation; }
        #endregion
    }
}
