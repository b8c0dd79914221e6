namespace OnlineSOs.Enumerations.UserAuthentication
{
	/// <summary>
	/// Defines the modes of the authentication.
	/// </summary>
	public enum UserAuthenticatedModeSO
	{
		/// <summary>
		/// A user that only authenticate a user.
		/// </summary>
		Normal = 0,
		/// <summary>
		/// Server is authenticating a user to operate on the AAKeyReplacement process
		/// </summary>
		AAKeyReplacement = 1,
		/// <summary>
		/// Server is authenticating a user on manage paper keys.
		/// </summary>
		PaperKeys = 2,

		// Names the conversions use.
		None = Normal,
		PINCode = AAKeyReplacement,
		PhoneNumber = PaperKeys
	}
}
