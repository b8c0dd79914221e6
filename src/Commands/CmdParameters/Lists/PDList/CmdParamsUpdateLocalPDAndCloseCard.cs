/*
 * Holds two ILocalPD references and a system context for a command. LocalPD and LocalPDSource are
 * separate fields and nothing here ties them together, so setting one leaves the other unchanged
 * and either may still be null. Every property is a plain accessor with no validation.
 */
using Interfaces.Entities.Systems;
using Interfaces.Services;

namespace Commands.CmdParameters.Lists.PDList
{
    /// <summary>
    /// Command Parameter Object that contains a local pd object.
    /// </summary>
    public class CmdParamsUpdateLocalPDAndCloseCard
    {
        private ILocalPD _LocalPD;
        private ILocalPD _LocalPDSource;
        private ISystemContext _SystemContext;

        // ************************************************************************

        public ILocalPD LocalPD
        {
            get { return _LocalPD; }
            set { _LocalPD = value; }
        }

        public ILocalPD LocalPDSource
        {
            get { return _LocalPDSource; }
            set { _LocalPDSource = value; }
        }

        public ISystemContext SystemContext
        {
            get { return _SystemContext; }
            set { _SystemContext = value; }
        }
    }
}
