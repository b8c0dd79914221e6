using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Threading;
using Interfaces.Actions;
using Interfaces.ClassFactory;
using Interfaces.Services;
using Interfaces.Services.ApplicationContext;
using Interfaces.Services.IO.LanguagesService;
using MessagesManager.Messages.Dialogs;
using MessagesManager.Messages.ViewManager;
using OnlineSOs.Misc;
using Optional;
using ParametersManager.Parameters.RevokeSession;
using Types.General;
using Types.Views;

namespace Actions.SecurityTokenActions
{
    /// <summary>
    /// Keeps the session's tokens: refreshes the access token, logs in again when it cannot be
    /// refreshed, logs out and revokes sessions.
    /// </summary>
    public class SecurityTokenActions : ActionBase, ISecurityTokenActions
    {
        private readonly IClassFactory _classFactory;
        private readonly IProgramDependentStrings _programDependentStrings;

        public SecurityTokenActions(IClassFactory classFactory, IProgramDependentStrings programDependentStrings)
        {
            _classFactory = classFactory;
            _programDependentStrings = programDependentStrings;
        }

        /// <summary>
        /// Set while the user is asked to log in again; the authentication messages clear it.
        /// </summary>
        public bool IsWaiting { get; set; }

        private ISecurityTokenService SecurityTokenService => _classFactory.Managers.ServiceManager().GetService<ISecurityTokenService>();

        private IApplicationContextService ApplicationContextService => _classFactory.Managers.ServiceManager().GetService<IApplicationContextService>();

        /// <summary>
        /// False when the server gives no new token or refuses the refresh token, so the caller
        /// can ask the user to log in again.
        /// </summary>
        public bool RefreshAccessToken(ProtectedString refreshToken, AACompanyCode aaCompanyCode)
        {
            ProtectedString accessToken;
            try
            {
                accessToken = SecurityTokenService.RefreshAccessToken(refreshToken, aaCompanyCode);
            }
            catch (Exception)
            {
                return false;
            }

            if (accessToken == null)
                return false;

            ApplicationContextService.Session.AccessToken = accessToken;
            return true;
        }

        public bool ReAuthenticateUser()
        {
            IsWaiting = true;
            try
            {
                // The login runs off the caller's thread, so waiting for it here cannot block the
                // thread its continuations need.
                var programType = ApplicationContextService.Installation.ProgramType;
                var userAuthenticationActions = _classFactory.Managers.ActionManager().UserAuthenticationActions;
                var login = Task.Run(() => userAuthenticationActions.LaunchLogin(programType, false));
                // On a thread that runs a dispatcher (the UI thread), the wait goes on running it,
                // as a modal window's wait does, so that the PIN card the login opens there shows.
                Dispatcher dispatcher = Dispatcher.FromThread(Thread.CurrentThread);
                if (dispatcher != null)
                {
                    var frame = new DispatcherFrame();
                    login.ContinueWith(_ => dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() => frame.Continue = false)), TaskScheduler.Default);
                    Dispatcher.PushFrame(frame);
                }

                return login.Result;
            }
            finally
            {
                IsWaiting = false;
            }
        }

        /// <summary>
        /// The session's tokens are dropped even when the server cannot be told.
        /// </summary>
        public async Task LogOut(bool replacement = false)
        {
            var session = ApplicationContextService.Session;
            try
            {
                await SecurityTokenService.LogOutAsync(ApplicationContextService.User.AuthenticatedUser?.Username, session.RefreshToken);
            }
            finally
            {
                session.AccessToken = null;
                session.RefreshToken = null;
            }
        }

        public async Task ShowSessionInfoByUserName(string userName)
        {
            var information = await SecurityTokenService.GetActiveSessionInformationByUsername(ApplicationContextService.Session.AccessToken, userName);
            var session = information.FirstSessionInformation;

            _classFactory.Managers.ParameterManager().AddParameter(new ShowSessionInfoParameter(session.Username, session.SessionType, session.SessionStart,
                session.AccessTokenExpiration, session.RefreshTokenExpiration, session.AccessToken, session.RefreshToken));
            _classFactory.Managers.MessageManager().Send(new OpenViewMessage(ViewType.RevokeSessionShowInfo));
        }

        public async Task RevokeSession(string userName, Option<ProtectedString> refreshToken)
        {
            await SecurityTokenService.RevokeToken(ApplicationContextService.Session.AccessToken, userName, refreshToken);
            _classFactory.Managers.MessageManager().Send(new CloseViewMessage(ViewType.RevokeSessionShowInfo));
        }
    }
}
