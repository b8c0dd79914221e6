/*
 * Provides security token operations (getting, refreshing and revoking access tokens, logging out,
 * reading session details, the required client version and starting paper keys) by handing each
 * call unchanged to the security token dispatcher of a transceiver. The transceiver comes from the
 * class factory given to the constructor. It is created the first time the Transceiver property is
 * read, and that cached instance is reused while the field stays set. Most methods return the
 * dispatcher's result or task directly. RefreshAccessTokenAsync instead wraps the synchronous
 * RefreshAccessToken in a thread-pool task.
 */
using Interfaces.SecurityToken;
using OnlineSOs.Misc;
using System;
using System.Threading.Tasks;
using Optional;
using Types.General;
using Interfaces.Misc;

namespace SecurityServices.SecurityTokenService
{
    public class SecurityTokenService : Interfaces.Services.ISecurityTokenService
    {
        #region _
        /// <summary>
        /// Set once in the constructor; its General.Communications section is where the transceiver
        /// is generated.
        /// </summary>
        private Interfaces.ClassFactory.IClassFactory _ClassFactory;
        /// <summary>
        /// Stays null until the Transceiver property is first read, then holds the instance every
        /// later call goes through.
        /// </summary>
        private Interfaces.Communication.ITransceiver _Transceiver;

        public SecurityTokenService(Interfaces.ClassFactory.IClassFactory classFactory)
        {
            _ClassFactory = classFactory;
        }

        public Interfaces.ClassFactory.IClassFactory ClassFactory => _ClassFactory;
        public Interfaces.Communication.ITransceiver Transceiver
        {
            get
            {
                // Creation is deferred, so constructing the service performs no communication
                // setup; the first token operation triggers it instead.
                if (_Transceiver == null)
                {
                    _Transceiver = ClassFactory.General.Communications.GenerateTransceiver();
                }
                return _Transceiver;
            }
        }

        #endregion
        //-----------------------------------------------------------------------
        // GetAccessToken
        //-----------------------------------------------------------------------
        public ISecurityTokenAuthenticationInformation GetAccessToken
            (
            InstallationType programType,
            Version programVersion,
            AACompanyCode keyAACompanyCode,
            CLIQFCode keyFCode,
            string keyCYMENEX,
            int keyCLIQIdentityGroup,
            int keyCLIQIdentityUID,
            ProtectedString keyPINPUK
            )
        {
            // Runs synchronously and blocks the caller until the dispatcher answers;
            // GetAccessTokenAsync takes the same eight arguments and returns the dispatcher's task
            // instead.
            return Transceiver.SecurityTokenDispatcher.GetAccessToken
                (
                programType,
                programVersion,
                keyAACompanyCode,
                keyFCode,
                keyCYMENEX,
                keyCLIQIdentityGroup,
                keyCLIQIdentityUID,
                keyPINPUK
                );
        }

        //-----------------------------------------------------------------------
        // GetAccessTokenAsync
        //-----------------------------------------------------------------------
        public Task<ISecurityTokenAuthenticationInformation> GetAccessTokenAsync
            (
            InstallationType programType,
            Version programVersion,
            AACompanyCode keyAACompanyCode,
            CLIQFCode keyFCode,
            string keyCYMENEX,
            int keyCLIQIdentityGroup,
            int keyCLIQIdentityUID,
            ProtectedString keyPINPUK
            )
        {
            // The dispatcher supplies its own task here, unlike the refresh path, which builds one
            // with Task.Run.
            return Transceiver.SecurityTokenDispatcher.GetAccessTokenAsync
                (
                programType,
                programVersion,
                keyAACompanyCode,
                keyFCode,
                keyCYMENEX,
                keyCLIQIdentityGroup,
                keyCLIQIdentityUID,
                keyPINPUK
                );
        }

        //-----------------------------------------------------------------------
        // RefreshAccessTokenAsync
        //-----------------------------------------------------------------------
        public Task<ProtectedString> RefreshAccessTokenAsync(ProtectedString refreshToken, AACompanyCode aaCompanyCode)
        {
            // The refresh is delegated to the synchronous method on a pool thread, so an exception
            // thrown by RefreshAccessToken is carried by the returned task and seen when it is
            // awaited.
            return Task.Run
            (
                delegate
                {
                    return RefreshAccessToken
                        (
                            refreshToken,
                            aaCompanyCode
                        );
                }
            );
        }

        //-----------------------------------------------------------------------
        // RefreshAccessToken
        //-----------------------------------------------------------------------
        public ProtectedString RefreshAccessToken(ProtectedString refreshToken, AACompanyCode aaCompanyCode)
        {
            // Both the async and sync refresh paths end here, so a change to the dispatcher call
            // affects both.
            return Transceiver.SecurityTokenDispatcher.RefreshAccessToken
                (
                    refreshToken,
                    aaCompanyCode
                );
        }

        //-----------------------------------------------------------------------
        // LogOutAsync
        //-----------------------------------------------------------------------
        public Task LogOutAsync(string username, ProtectedString refreshToken)
        {
            // The dispatcher method is named LogOut but returns a Task, which is passed back
            // unawaited so the caller controls completion.
            return Transceiver.SecurityTokenDispatcher.LogOut(username, refreshToken);
        }

        public Task<ISecurityTokenSessionByUsernameInformation> GetActiveSessionInformationByUsername(ProtectedString accessToken, string username)
        {
            return Transceiver.SecurityTokenDispatcher.GetActiveSessionInformationByUsername(accessToken, username);
        }

        /// <summary>
        /// The refresh token is optional and passed through as an Option, so this class never
        /// decides what happens when none is given.
        /// </summary>
        public Task RevokeToken(ProtectedString accessToken, String username, Option<ProtectedString> refreshToken)
        {
            return Transceiver.SecurityTokenDispatcher.RevokeToken(accessToken, username, refreshToken);
        }

        /// <summary>
        /// Unlike its neighbours, this query is synchronous and returns the version information
        /// directly.
        /// </summary>
        public IClientVersionInfo GetRequiredClientVersionText(InstallationType programType, AACompanyCode aaCompanyCode)
        {
            return Transceiver.SecurityTokenDispatcher.GetRequiredClientVersionText(programType, aaCompanyCode);
        }

        public Task<ISecurityTokenAuthenticationInformation> StartUsingPaperKeys(InstallationType programType, AACompanyCode companyCode)
        {
            return Transceiver.SecurityTokenDispatcher.StartUsingPaperKeys(programType, companyCode);
        }
    }
}
