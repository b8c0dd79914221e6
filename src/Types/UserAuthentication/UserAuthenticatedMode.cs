namespace Types.UserAuthentication {
	/// <summary>
	/// Normal is zero, so a default mode is a normal sign-in.
	/// </summary>
	public enum UserAuthenticatedMode {
		Normal = 0,
		AAKeyReplacement = 0x1,
		PaperKeys = 0x2,
		// Other names the callers use.
		NotAuthenticated = 3,
		PINCode = 4,
		PhoneNumber = 5,
	}
}
