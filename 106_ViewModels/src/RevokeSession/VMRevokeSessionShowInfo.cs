using System;
using Interfaces.Managers;
using ParametersManager.Parameters.RevokeSession;
using Types.Sessions;
using ViewModels.Base;

namespace ViewModels.RevokeSession
{
    /// <summary>
    /// View model of the window that shows the session to revoke, as the session info parameter
    /// holds it when the window is made; the tokens themselves are not shown.
    /// </summary>
    public class VMRevokeSessionShowInfo : VMBase
    {
        public VMRevokeSessionShowInfo(IParameterManager parameterManager)
        {
            if (parameterManager.ExistsParameter<ShowSessionInfoParameter>())
            {
                var session = parameterManager.GetParameter<ShowSessionInfoParameter>();
                UserName = session.UserName;
                SessionType = session.SessionType;
                SessionStart = session.SessionStart;
                AccessTokenExpiration = session.AccessTokenExpiration;
                RefreshTokenExpiration = session.RefreshTokenExpiration;
            }
        }

        public string UserName { get; }

        public SessionType SessionType { get; }

        public DateTime SessionStart { get; }

        public DateTime AccessTokenExpiration { get; }

        public DateTime RefreshTokenExpiration { get; }
    }
}
