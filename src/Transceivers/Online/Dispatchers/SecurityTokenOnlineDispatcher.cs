using System.Threading.Tasks;
using CustomExceptions.Online.Authentication;
using DataModel.Misc.ClientVersion;
using DataModel.SecurityToken;
using Interfaces.ClassFactory;
using Interfaces.Communication.TransceiverDispatchers;
using Interfaces.Misc;
using Interfaces.PDCommandProcessor;
using Interfaces.SecurityToken;
using OnlineSOs.Messages.SecurityTokens;
using OnlineSOs.Messages.Special;
using OnlineSOs.Messages.UserAuthentication;
using OnlineSOs.Misc;
using OnlineSOs.Misc.TokenKey;
using OnlineSOs.Replies.SecurityToken;
using OnlineSOs.Replies.Special;
using OnlineSOUtils.Conversions;
using OnlineSOUtils.Utils;
using Optional;
using Transceivers.Online.HeimdalSecurityTokenServicesClient;
using TransceiverUtils.Multicommands;
using Types.General;

namespace Transceivers.Online.Dispatchers
{
    /// <summary>
    /// Sign-in, token refresh, log out and sessions through the security token service. The key's
    /// sign-in answers with commands for the key, whose results go back to the same service; a
    /// result other than 0 means the key could not be authenticated.
    /// </summary>
    public class SecurityTokenOnlineDispatcher : OnlineDispatcherBase<ISecurityTokenServiceContract>, ISecurityTokenTransceiverDispatcher
    {
        public SecurityTokenOnlineDispatcher(IClassFactory classFactory, ClientMulticommandProcessor clientMulticommandProcessor) : this(classFactory, clientMulticommandProcessor, null)
        {
        }

        /// <param name="client">The service to call; null builds it from the endpoint manager on first use.</param>
        public SecurityTokenOnlineDispatcher(IClassFactory classFactory, ClientMulticommandProcessor clientMulticommandProcessor, ISecurityTokenServiceContract client) : base(classFactory, client, f => f.CreateSecurityTokenService())
        {
            MulticommandProcessor = clientMulticommandProcessor;
            MulticommandClient = new SecurityTokenResultsClient(this);
        }

        public Task<ISecurityTokenAuthenticationInformation> GetAccessTokenAsync(InstallationType programType, System.Version programVersion, AACompanyCode keyAACompanyCode, CLIQFCode keyFCode, string keyCYMENEX, int keyCLIQIdentityGroup, int keyCLIQIdentityUID, ProtectedString keyPINPUK)
        {
            return Task.Run(() => GetAccessToken(programType, programVersion, keyAACompanyCode, keyFCode, keyCYMENEX, keyCLIQIdentityGroup, keyCLIQIdentityUID, keyPINPUK));
        }

        public ISecurityTokenAuthenticationInformation GetAccessToken(InstallationType programType, System.Version programVersion, AACompanyCode keyAACompanyCode, CLIQFCode keyFCode, string keyCYMENEX, int keyCLIQIdentityGroup, int keyCLIQIdentityUID, ProtectedString keyPINPUK)
        {
            return Runner.RunWithTokenRefresh(() =>
            {
                var reply = MulticommandReplyResult.Checked(ProcessMulticommandServerReply(Client.GetAccessToken(new GetAccessTokenServerMessage2
                {
                    ProgramType = ProgramTypeSOConversions.ProgramTypeToInstallationSOType(programType),
                    ProgramVersion = new ProgramVersionSO(programVersion.Major, programVersion.Minor, programVersion.Build, programVersion.Revision),
                    TokenKey = new TokenKeySO(GeneralCLIQSOConversions.AACompanyCodeToAACompanyCodeSO(keyAACompanyCode), GeneralCLIQSOConversions.CLIQFCodeToCLIQFCodeSO(keyFCode), keyCYMENEX, keyCLIQIdentityGroup, keyCLIQIdentityUID),
                    PINPUK = keyPINPUK?.GetData()
                })), () => new OnlineAuthenticationTokenKeyCannotBeAuthenticatedException());
                var token = MulticommandDataSerializer.DeserializeMulticommandData<GetAccessTokenServerReply>(reply.Data);
                return (ISecurityTokenAuthenticationInformation)new SecurityTokenAuthenticationInformation
                {
                    AccessToken = ProtectedString.From(token.AccessToken),
                    RefreshToken = ProtectedString.From(token.RefreshToken),
                    Username = token.Username,
                    AuthenticationResult = UserAuthenticationSOConversions.ServerToUserAuthenticationResult(token.UserAuthenticationResult)
                };
            }, null, JobType.DispatcherGetAccessTokenAsync);
        }

        public ProtectedString RefreshAccessToken(ProtectedString refreshToken, AACompanyCode aaCompanyCode)
        {
            return Runner.RunWithTokenRefresh(() => ProtectedString.From(Client.RefreshAccessToken(new RefreshAccessTokenServerMessage
            {
                RefreshToken = refreshToken.GetData(),
                AACompanyCode = aaCompanyCode
            }).AccessToken), null, JobType.DispatcherRefreshAccessToken, false);
        }

        public Task LogOut(string username, ProtectedString refreshToken)
        {
            return Task.Run(() => Runner.RunWithTokenRefresh(() =>
            {
                Client.LogOut(new LogOutTokenServerMessage { Username = username, RefreshToken = refreshToken?.GetData() });
                return true;
            }, false, JobType.DispatcherLogOut));
        }

        public Task<ISecurityTokenSessionByUsernameInformation> GetActiveSessionInformationByUsername(ProtectedString accessToken, string username)
        {
            return Task.Run(() => Runner.RunWithTokenRefresh(() =>
            {
                var reply = Client.GetActiveSessionInformationByUsername(new GetActiveSessionInformationByUsernameServerMessage
                {
                    AccessToken = accessToken.GetData(),
                    Username = username,
                    TokenKey = GetTokenKey()
                });
                return (ISecurityTokenSessionByUsernameInformation)new SecurityTokenSessionByUsernameInformation
                {
                    Username = reply.Username,
                    NumberOfActiveSessions = reply.SessionCount,
                    FirstSessionInformation = new SecurityTokenSessionInformation
                    {
                        Username = reply.Username,
                        SessionType = SessionSOConversions.SessionTypeSOToSessionType(reply.SessionType),
                        SessionStart = reply.SessionStart,
                        AccessToken = ProtectedString.From(reply.AccessToken),
                        AccessTokenExpiration = reply.AccessTokenExpiration,
                        RefreshToken = ProtectedString.From(reply.RefreshToken),
                        RefreshTokenExpiration = reply.RefreshTokenExpiration
                    }
                };
            }, null, JobType.DispatcherGetActiveSessionInformationByUsername));
        }

        public Task RevokeToken(ProtectedString accessToken, string username, Option<ProtectedString> refreshToken)
        {
            return Task.Run(() => Runner.RunWithTokenRefresh(() =>
            {
                Client.RevokeSession(new RevokeSessionServerMessage
                {
                    AccessToken = accessToken.GetData(),
                    Username = username,
                    RefreshToken = refreshToken.Map(t => t.GetData())
                });
                return true;
            }, false, JobType.DispatcherRevokeToken));
        }

        /// <summary>
        /// The version and the download address of the program asked for: CLIQ Express for the
        /// express program type, CLIQ Factory for the others.
        /// </summary>
        public IClientVersionInfo GetRequiredClientVersionText(InstallationType programType, AACompanyCode aaCompanyCode)
        {
            return Runner.RunWithTokenRefresh(() =>
            {
                var reply = Client.GetRequiredClientVersionText(new GetRequiredClientVersionTextServerMessage
                {
                    ProgramType = ProgramTypeSOConversions.ProgramTypeToInstallationSOType(programType),
                    AACompanyCode = aaCompanyCode
                });
                bool express = programType == InstallationType.CLIQExpress;
                var version = express ? reply.ConfigurationRequiredClientVersion.CLIQExpressRequiredVersion : reply.ConfigurationRequiredClientVersion.CLIQFactoryRequiredVersion;
                return (IClientVersionInfo)new ClientVersionInfo
                {
                    Major = version.Major,
                    Minor = version.Minor,
                    Build = version.Build,
                    Revision = version.Revision,
                    URL = express ? reply.ConfigurationRequiredClientVersionMessage.CLIQExpressRequiredVersionURL : reply.ConfigurationRequiredClientVersionMessage.CLIQFactoryRequiredVersionURL
                };
            }, null, JobType.DispatcherGetRequiredClientVersionText);
        }

        public Task<ISecurityTokenAuthenticationInformation> StartUsingPaperKeys(InstallationType programType, AACompanyCode companyCode)
        {
            return Task.Run(() => Runner.RunWithTokenRefresh(() =>
            {
                var reply = Client.StartUsingPaperKeys(new StartUsingPaperKeysServerMessage
                {
                    ProgramType = ProgramTypeSOConversions.ProgramTypeToInstallationSOType(programType),
                    AACompanyCode = GeneralCLIQSOConversions.AACompanyCodeToAACompanyCodeSO(companyCode)
                });
                return (ISecurityTokenAuthenticationInformation)new SecurityTokenAuthenticationInformation
                {
                    AccessToken = ProtectedString.From(reply.AccessToken),
                    RefreshToken = ProtectedString.From(reply.RefreshToken),
                    Username = reply.Username,
                    AuthenticationResult = UserAuthenticationSOConversions.ServerToUserAuthenticationResult(reply.AuthenticationResult),
                    UserAuthenticatedMode = UserAuthenticationSOConversions.UserAuthenticatedModeSOToUserAuthenticatedMode(reply.UserAuthenticatedMode)
                };
            }, null));
        }

        /// <summary>
        /// The key's command results of a sign-in go back to the security token service itself.
        /// </summary>
        private class SecurityTokenResultsClient : IMulticommandResultsServiceClient
        {
            private readonly SecurityTokenOnlineDispatcher _dispatcher;

            public SecurityTokenResultsClient(SecurityTokenOnlineDispatcher dispatcher)
            {
                _dispatcher = dispatcher;
            }

            public MulticommandServerReply SendMulticommandResults(MulticommandServerMessage msg)
            {
                return _dispatcher.Client.SendMulticommandResults(msg);
            }
        }
    }
}
