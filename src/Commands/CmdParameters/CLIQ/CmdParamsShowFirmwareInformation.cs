/*
 * Carries one firmware-information object to a command that shows it; the single property reads
 * and writes a backing field with no checks, so null is stored as given.
 */
using Interfaces.Entities.CLIQ.SubClasses;

namespace Commands.CmdParameters.CLIQ
{
    public class CmdParamsShowFirmwareInformation
    {
        #region Privates

        private ICLIQProgrammingFirmwareInformation _CLIQProgrammingFirmwareInformation;

        #endregion


        #region Properties

        public ICLIQProgrammingFirmwareInformation CLIQProgrammingFirmwareInformation
        {
            get
            {
                return _CLIQProgrammingFirmwareInformation;
            }
            set
            {
                _CLIQProgrammingFirmwareInformation = value;
            }
        }

        #endregion
    }
}
