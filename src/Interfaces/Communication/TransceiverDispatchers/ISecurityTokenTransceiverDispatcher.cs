/*
 * Declares the token and session calls. These cover obtaining an access token from key identity
 * data and a PIN/PUK, refreshing and revoking tokens, logging out, querying active sessions by
 * username, reading the required client version and starting the paper-keys flow. Secrets are
 * passed as ProtectedString values.
 */
using System.Threading.Tasks;
using Interfaces.Misc;
using Interfaces.SecurityToken;
using OnlineSOs.Misc;
using Types.General;

namespace Interfaces.Communication.TransceiverDispatchers
{
	public interface ISecurityTokenTransceiverDispatcher
	{
		Task<ISecurityTokenAuthenticationInformation> GetAccessTokenAsync(InstallationType programType, System.Version programVersion, AACompanyCode keyAACompanyCode, CLIQFCode keyFCode, string keyCYMENEX, int keyCLIQIdentityGroup, int keyCLIQIdentityUID, ProtectedString keyPINPUK);
		/// <summary>
		/// Takes the same parameters as GetAccessTokenAsync and returns the same authentication
		/// information type, but synchronously.
		/// </summary>
		ISecurityTokenAuthenticationInformation GetAccessToken(InstallationType programType, System.Version programVersion, AACompanyCode keyAACompanyCode, CLIQFCode keyFCode, string keyCYMENEX, int keyCLIQIdentityGroup, int keyCLIQIdentityUID, ProtectedString keyPINPUK);
		ProtectedString RefreshAccessToken(ProtectedString refreshToken, AACompanyCode aaCompanyCode);
		Task LogOut(string username, ProtectedString refreshToken);
		Task<ISecurityTokenSessionByUsernameInformation> GetActiveSessionInformationByUsername(ProtectedString accessToken, string username);
		Task RevokeToken(ProtectedString accessToken, string username, Optional.Option<ProtectedString> refreshToken);
		IClientVersionInfo GetRequiredClientVersionText(InstallationType programType, AACompanyCode aaCompanyCode);
		Task<ISecurityTokenAuthenticationInformation> StartUsingPaperKeys(InstallationType programType, AACompanyCode companyCode);
	}
}
