namespace OnlineSOs.Enumerations.KeyAccesses
{
	/// <summary>Types of the key authorization</summary>
	public enum KeyTypeAccessesSO
	{
		/// <summary>Mechanical position</summary>
		MechanicalPosition = 0,
		/// <summary>Key group.</summary>
		KeyGroup = 1,

		/// <summary>Electronic key.</summary>
		ElectronicKey = 2,

		/// <summary>
		/// An unknown type was received. That can happen for old clients that doesn't know about the specified key
		/// type.
		/// </summary>
		Unknown = 3,

		// Names the conversions use.
		Invite = 4,
		Normal = 5,
		Over = 6
	}
}
