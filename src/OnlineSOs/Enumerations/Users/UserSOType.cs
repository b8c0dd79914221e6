namespace OnlineSOs.Enumerations.Users
{
	/// <summary>
	/// Defines the type for an user account
	/// </summary>
	public enum UserSOType:byte
	{
		/// <summary>
		/// User type is unknown
		/// </summary>
		Unknown=0,
		/// <summary>
		/// Administrator access level.
		/// </summary>
		Administrator=1,
		/// <summary>
		/// Super user access level.
		/// </summary>
		SuperUser=2,
		/// <summary>
		/// Regular user with reduced rights to operate.
		/// </summary>
		User=3,

		// Names the conversions use.
		Admin = 4,
		Client = SuperUser,
		Delivery = User,
		Guest = 5,
		Null = 6
	}
}
