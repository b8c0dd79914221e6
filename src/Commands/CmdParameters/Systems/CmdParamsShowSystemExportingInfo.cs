/*
 * Wraps one system exporting information object as the argument for showing exporting info; it
 * stays null until set.
 */
using Interfaces.Entities.Misc.System;

namespace Commands.CmdParameters.Systems
{
    public class CmdParamsShowSystemExportingInfo
    {
        private ISystemExportingInformation _SystemExportingInformation;

        public CmdParamsShowSystemExportingInfo() {  }

        public ISystemExportingInformation SystemExportingInformation
        {
            get => _SystemExportingInformation;
            set => _SystemExportingInformation = value;
        }
    }
}
