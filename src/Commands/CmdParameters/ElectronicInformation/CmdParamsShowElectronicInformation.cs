/*
 * Carries a CLIQ PD port to a command that shows electronic information, and derives from that
 * port whether debug information applies.
 */
using CLIQAPI.Types.Communication;

namespace Commands.CmdParameters.ElectronicInformation
{
    public class CmdParamsShowElectronicInformation
    {
        #region Privates

        private CLIQAPIPDPort _Port;

        #endregion

        #region Properties

        public CLIQAPIPDPort Port
        {
            get
            {
                return _Port;
            }
            set
            {
                _Port = value;
            }
        }

        /// <summary>
        /// Recomputed on each read from Port: EXT, MOB and REM give true, and every other port
        /// gives false.
        /// </summary>
        public bool DoesSupportDebugInfo
        {
            get
            {
                return Port == CLIQAPIPDPort.EXT || Port == CLIQAPIPDPort.MOB || Port == CLIQAPIPDPort.REM;
            }
        }

        #endregion
    }
}
