namespace OnlineSOs.SecureServerMessages
{
	/// <summary>
	/// Type of the authentication method used to authenticate a user
	/// </summary>
	public enum AuthenticationType
	{
		/// <summary>
		/// PIN code
		/// </summary>
		Pin=0,
		/// <summary>
		/// PUK Code
		/// </summary>
		Puk=1
	}
}
