using System;
using Commands.CmdParameters.RevokeSession;
using Commands.RevokeSession;
using Interfaces.ClassFactory;
using ParametersManager.Parameters.RevokeSession;
using Types.Sessions;
using ViewModels.Base;

namespace ViewModels.RevokeSession
{
    /// <summary>
    /// View model of the window that shows the session to revoke, as the session info parameter
    /// holds it when the window is made; the tokens themselves are not shown, the refresh token
    /// is the one revoked.
    /// </summary>
    public class VMRevokeSessionShowInfo : VMBase
    {
        public VMRevokeSessionShowInfo(IClassFactory classFactory)
        {
            CmdRevokeSession = classFactory.Commands.ResolveCommand<CmdRevokeSession>();
            CmdParamsRevokeSession = classFactory.Commands.ResolveCommandParameter<CmdParamsRevokeSession>();
            var parameterManager = classFactory.Managers.ParameterManager();
            if (parameterManager.ExistsParameter<ShowSessionInfoParameter>())
            {
                var session = parameterManager.GetParameter<ShowSessionInfoParameter>();
                UserName = session.UserName;
                SessionType = session.SessionType;
                SessionStart = session.SessionStart;
                AccessTokenExpiration = session.AccessTokenExpiration;
                RefreshTokenExpiration = session.RefreshTokenExpiration;
                CmdParamsRevokeSession.UserName = session.UserName;
                CmdParamsRevokeSession.RefreshToken = session.RefreshToken;
            }
        }

        public CmdRevokeSession CmdRevokeSession { get; }

        public CmdParamsRevokeSession CmdParamsRevokeSession { get; }

        public string UserName { get; }

        public SessionType SessionType { get; }

        public DateTime SessionStart { get; }

        public DateTime AccessTokenExpiration { get; }

        public DateTime RefreshTokenExpiration { get; }
    }
}
