/*
 * Wraps one wafer-information object for a show command; the property simply stores and returns
 * the reference it is given, null included.
 */
using Interfaces.Entities.CLIQ.SubClasses;

namespace Commands.CmdParameters.CLIQ
{
    public class CmdParamsShowWaferInformation
    {
        #region Privates

        private ICLIQWaferInformation _CLIQWaferInformation;

        #endregion


        #region Properties

        public ICLIQWaferInformation CLIQWaferInformation
        {
            get
            {
                return _CLIQWaferInformation;
            }
            set
            {
                _CLIQWaferInformation = value;
            }
        }

        #endregion
    }
}
