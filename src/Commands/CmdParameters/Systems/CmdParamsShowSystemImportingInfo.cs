/*
 * Wraps one system importing information object as the argument for showing importing info; it
 * stays null until set.
 */
using Interfaces.Entities.Misc.System;

namespace Commands.CmdParameters.Systems
{
    public class CmdParamsShowSystemImportingInfo
    {
        private ISystemImportingInformation _SystemImportingInformation;

        public CmdParamsShowSystemImportingInfo() {  }

        public ISystemImportingInformation SystemImportingInformation
        {
            get => _SystemImportingInformation;
            set => _SystemImportingInformation = value;
        }
    }
}
