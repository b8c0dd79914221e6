using Interfaces.ClassFactory;
using Interfaces.SecurityToken;
using OnlineSOs.Misc;
using Types.UserAuthentication;

namespace DataModel.SecurityToken
{
	/// <summary>
	/// A sign-in result: the tokens, the user name and how the user was authenticated.
	/// </summary>
	public class SecurityTokenAuthenticationInformation : ISecurityTokenAuthenticationInformation
	{
		public static IClassFactory ClassFactory { get; set; }

		public ProtectedString AccessToken { get; set; }
		public ProtectedString RefreshToken { get; set; }
		public string Username { get; set; }
		public UserAuthenticationResult AuthenticationResult { get; set; }
		public UserAuthenticatedMode UserAuthenticatedMode { get; set; }
	}
}
