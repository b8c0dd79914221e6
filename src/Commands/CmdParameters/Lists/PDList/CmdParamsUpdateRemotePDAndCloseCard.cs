/*
 * Holds two IRemotePD references and a system context for a command. RemotePD and RemotePDSource
 * are separate fields and nothing here ties them together, so setting one leaves the other
 * unchanged and either may still be null. Every property is a plain accessor with no validation.
 */
using Interfaces.Entities.Systems;
using Interfaces.Services;

namespace Commands.CmdParameters.Lists.PDList
{
    /// <summary>
    /// Command Parameter Object that contains a remote pd object.
    /// </summary>
    public class CmdParamsUpdateRemotePDAndCloseCard
    {
        private IRemotePD _RemotePD;
        private IRemotePD _RemotePDSource;
        private ISystemContext _SystemContext;

        // ************************************************************************
        public IRemotePD RemotePD
        {
            get { return _RemotePD; }
            set { _RemotePD = value; }
        }

        public IRemotePD RemotePDSource
        {
            get { return _RemotePDSource; }
            set { _RemotePDSource = value; }
        }

        public ISystemContext SystemContext
        {
            get { return _SystemContext; }
            set { _SystemContext = value; }
        }
    }
}
