/*
 * Holds the options-information object passed to a show command; the property is a plain get/set
 * over one field, and it accepts null with no check.
 */
using Interfaces.Entities.CLIQ.SubClasses;

namespace Commands.CmdParameters.CLIQ
{
    public class CmdParamsShowOptionsInformation
    {
        #region Privates

        private ICLIQOptionsInformation _CLIQOptionsInformation;

        #endregion


        #region Properties

        public ICLIQOptionsInformation CLIQOptionsInformation
        {
            get
            {
                return _CLIQOptionsInformation;
            }
            set
            {
                _CLIQOptionsInformation = value;
            }
        }

        #endregion
    }
}
