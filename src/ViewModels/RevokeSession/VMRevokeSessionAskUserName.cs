using Commands.CmdParameters.RevokeSession;
using Commands.RevokeSession;
using Interfaces.ClassFactory;
using ViewModels.Base;

namespace ViewModels.RevokeSession
{
    /// <summary>
    /// View model of the window that asks whose session is revoked: the user name typed is the
    /// one whose session is shown.
    /// </summary>
    public class VMRevokeSessionAskUserName : VMBase
    {
        public VMRevokeSessionAskUserName(IClassFactory classFactory)
        {
            CmdRevokeSessionShowInfo = classFactory.Commands.ResolveCommand<CmdRevokeSessionShowInfo>();
            CmdParamsRevokeSessionShowInfo = classFactory.Commands.ResolveCommandParameter<CmdParamsRevokeSessionShowInfo>();
        }

        public CmdRevokeSessionShowInfo CmdRevokeSessionShowInfo { get; }

        public CmdParamsRevokeSessionShowInfo CmdParamsRevokeSessionShowInfo { get; }
    }
}
