/*
 * Wraps the chosen IDCSDeployEnvironment in one settable property, which starts null and is stored
 * without checks.
 */
using Interfaces.Services.DCS;

namespace Commands.CmdParameters.AdminTool
{
    public class CmdParamsSaveSelectedDeployEnvironment
    {
        private IDCSDeployEnvironment _DCSDeployEnvironment;

        public IDCSDeployEnvironment DCSDeployEnvironment
        {
            get
            {
                return _DCSDeployEnvironment;
            }
            set
            {
                _DCSDeployEnvironment = value;
            }
        }
    }
}
