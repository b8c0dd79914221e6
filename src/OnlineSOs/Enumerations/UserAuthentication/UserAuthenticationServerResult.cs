namespace OnlineSOs.Enumerations.UserAuthentication
{
	/// <summary>
	/// Possible results for the authentication server in the document.
	/// </summary>
	public enum UserAuthenticationServerResult:byte
	{
		/// <summary>
		/// Error authnetication
		/// </summary>
		Error=0,
		/// <summary>
		/// Sucess on the authentication.
		/// </summary>
		Authenticated=1,
		/// <summary>
		/// Authntication failed the username or password is incorrect.
		/// </summary>
		UsernameOrPasswordNotValid=2,
		/// <summary>
		/// Authentication failed the user type is not allowed in the current installation.
		/// </summary>
		UserTypeNotValid=3,
		/// <summary>
		/// Authentication failed the user is not activated for operations.
		/// </summary>
		UserNotActive=4,
		/// <summary>
		/// Authentication failed the user used do not have permissions to use the installation.
		/// </summary>
		UserNotAllowedOnThisInstallation=5,
		/// <summary>
		///  Authentication failed is not active, it can be because is a temporary installation not yet uploaded to the server.
		/// </summary>
		UserInstallationNotActive=6,
		/// <summary>
		/// Authentcation failed because the user is already logged in.
		/// </summary>
		UserAlreadyLoggedIn=7,
		/// <summary>
		/// Authentication failed because the user is uknown to the server.
		/// </summary>
		UserNotFound=8,
		/// <summary>
		/// User was found but is marked as deleted do not let to authentication for security purpose.
		/// </summary>
		UserDeleted=9,
		/// <summary>
		/// Administrator password changed returns a different pass.
		/// </summary>
		AAReplacementProcessStarted=10,
		/// <summary>
		/// Paper key mode was started, the administrator password changed also.
		/// </summary>
		UsePaperKeysStarted=11,

		// Names the conversions use.
		AdminSignatureInvalid = 12,
		AuthenticationExpired = 13,
		AuthenticationInvalid = 14,
		CountryCodeInvalid = 15,
		CountryCodeRequired = 16,
		NotOnlineUser = 17,
		PINCodeInvalid = 18,
		PINCodeRequired = 19,
		TagAuthenticated = 20,
		TagNotAuthenticated = 21,
		UnknownUser = 22,
		UserLoginPasswordInvalid = 23
	}
}
