namespace Types.Services.UserAuthentication {
	/// <summary>
	/// NotAuthenticated is zero, so a default state is signed out.
	/// </summary>
	public enum UserAuthenticationState {
		NotAuthenticated = 0,
		Authenticating = 0x1,
		Authenticated = 0x2,
		ReAuthenticating = 0x3,
		InvalidSession = 0x4,
	}
}
