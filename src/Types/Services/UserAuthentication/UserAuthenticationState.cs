/*
 * Names the authentication states of a user; NotAuthenticated is zero, so a new or default value
 * reads as not authenticated.
 */
namespace Types.Services.UserAuthentication {
	public enum UserAuthenticationState {
		NotAuthenticated = 0,
		Authenticating = 0x1,
		Authenticated = 0x2,
		ReAuthenticating = 0x3,
		InvalidSession = 0x4,
		// Other names the callers use.
		Authenticating_No_PasswordExpired = 5,
		Authenticating_PasswordExpired = 6,
		Busy = 7,
		IdleTimeout = 8,
	}
}
