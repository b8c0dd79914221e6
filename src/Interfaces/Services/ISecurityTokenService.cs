using System;
using System.Threading.Tasks;
using OnlineSOs.Misc;
using Interfaces.Misc;
using Interfaces.SecurityToken;
using Optional;
using Types.General;

namespace Interfaces.Services
{
    /// <summary>
    /// Service to request new access tokens.
    /// </summary>
    public interface ISecurityTokenService
    {
        #region Public Methods

        /// <summary>
        /// Get a new access token from the online server.
        /// </summary>
        /// <param name="programType">The program type.</param>
        /// <param name="programVersion">The program version.</param>
        /// <param name="keyAACompanyCode">The key aa company code.</param>
        /// <param name="keyFCode">The key fcode.</param>
        /// <param name="keyCYMENEX">The key CYMENEX.</param>
        /// <param name="keyCLIQIdentityGroup">The key cliq identity group.</param>
        /// <param name="keyCLIQIdentityUID">The key cliq identity uid.</param>
        /// <param name="keyPINPUK">The key pinpuk.</param>
        /// <returns>The security token.</returns>
        Task<ISecurityTokenAuthenticationInformation> GetAccessTokenAsync ( InstallationType programType , Version programVersion , AACompanyCode keyAACompanyCode , CLIQFCode keyFCode , string keyCYMENEX , int keyCLIQIdentityGroup , int keyCLIQIdentityUID , ProtectedString keyPINPUK );

        /// <summary>
        /// Get a new access token from the online server.
        /// </summary>
        /// <param name="programType">The program type.</param>
        /// <param name="programVersion">The program version.</param>
        /// <param name="keyAACompanyCode">The key aa company code.</param>
        /// <param name="keyFCode">The key fcode.</param>
        /// <param name="keyCYMENEX">The key CYMENEX.</param>
        /// <param name="keyCLIQIdentityGroup">The key cliq identity group.</param>
        /// <param name="keyCLIQIdentityUID">The key cliq identity uid.</param>
        /// <param name="keyPINPUK">The key pinpuk.</param>
        /// <returns>The security token.</returns>
        ISecurityTokenAuthenticationInformation GetAccessToken (
            InstallationType programType , Version programVersion , AACompanyCode keyAACompanyCode , CLIQFCode keyFCode , string keyCYMENEX , int keyCLIQIdentityGroup , int keyCLIQIdentityUID , ProtectedString keyPINPUK );

        /// <summary>
        /// Get a new access token from the online server using a refresh token.
        /// </summary>
        /// <returns>The new access token.</returns>
        Task<ProtectedString> RefreshAccessTokenAsync ( ProtectedString refreshToken , AACompanyCode aaCompanyCode);

        /// <summary>
        /// Get a new access token from the online server using a refresh token.
        /// </summary>
        /// <returns>The new access token.</returns>
        ProtectedString RefreshAccessToken ( ProtectedString refreshToken , AACompanyCode aaCompanyCode );

        /// <summary>
        /// Sends a call to server to mark session as logout (logically) and revoke the specified refresh token.
        /// </summary>
        /// <param name="username">The username of the user.</param>
        /// <param name="refreshToken">The refresh token to revoke.</param>
        /// <returns>A Task.</returns>
        Task LogOutAsync ( string username , ProtectedString refreshToken );

        /// <summary>
        /// Gets the active session information by username.
        /// </summary>
        /// <param name="accessToken">The access token to get user information.</param>
        /// <param name="username">The username used to retrieve the active session information.</param>
        /// <returns>Active session information.</returns>
        Task<ISecurityTokenSessionByUsernameInformation> GetActiveSessionInformationByUsername ( ProtectedString accessToken , string username );

        /// <summary>
        /// Revokes the token on the server.
        /// </summary>
        /// <param name="accessToken">The access token for the server connection.The refresh token to revoke.</param>
        /// <param name="username">The username of the token to revoke.</param>
        /// <param name="refreshToken">The refresh token to revoke.</param>
        Task RevokeToken ( ProtectedString accessToken , string username , Option< ProtectedString > refreshToken );

        /// <summary>
        /// Gets the required client version on server.
        /// </summary>
        /// <param name="programType">The program type.</param>
        /// <param name="aaCompanyCode">The aa Company code of the installation.</param>
        IClientVersionInfo GetRequiredClientVersionText ( InstallationType programType , AACompanyCode aaCompanyCode );

        /// <summary>
        /// Sends a message to server to mark the user system as PapperKey user.
        /// If the installation is already marked as paper
        /// then this will invalidate all old refresh tokens
        /// and get a  new SecurityTokenCollection based on the
        /// refresh received on params.
        /// </summary>
        /// <param name="programType">The program type.</param>
        /// <param name="companyCode">The aa Company code of the installation.</param>
        /// <returns>A new SecurityTokenCollection for PaperKey.</returns>
        Task<ISecurityTokenAuthenticationInformation> StartUsingPaperKeys ( InstallationType programType , AACompanyCode companyCode );

        #endregion
    }
}
