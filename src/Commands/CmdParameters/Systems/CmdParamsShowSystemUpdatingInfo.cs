/*
 * Wraps one system updating information object as the argument for showing updating info; it stays
 * null until set.
 */
using Interfaces.Entities.Misc.System;

namespace Commands.CmdParameters.Systems
{
    public class CmdParamsShowSystemUpdatingInfo
    {
        private ISystemUpdatingInformation _SystemUpdatingInformation;

        public CmdParamsShowSystemUpdatingInfo() {  }

        public ISystemUpdatingInformation SystemUpdatingInformation
        {
            get => _SystemUpdatingInformation;
            set => _SystemUpdatingInformation = value;
        }
    }
}
