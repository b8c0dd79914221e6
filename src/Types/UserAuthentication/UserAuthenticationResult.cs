/*
 * Names each outcome of a user authentication attempt, success or one reason for failure, stored
 * in a single byte.
 */
namespace Types.UserAuthentication {
	public enum UserAuthenticationResult : byte {
		/// <summary>
		/// Authenticated is zero, so a default result reads as success.
		/// </summary>
		Authenticated = 0,
		Error = 0x1,
		UsernameOrPasswordNotValid = 0x2,
		UserTypeNotValid = 0x3,
		UserNotActive = 0x4,
		UserNotAllowedOnThisInstallation = 0x5,
		UserInstallationNotActive = 0x6,
		UserAlreadyLoggedIn = 0x7,
		UserNotFound = 0x8,
		UserDeleted = 0x9,
		AAReplacementProcessStarted = 0xa,
		UsePaperKeysStarted = 0xb,
		// Other names the callers use.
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
		UserLoginPasswordInvalid = 23,
	}
}
