namespace OnlineSOs.Enumerations.Keys
{
	/// <summary>
	/// Types of the keys.
	/// </summary>
	public enum KeyTypeSO
	{
		/// <summary>Unknown type of the key.</summary>
		Unknown=0,
		/// <summary>
		/// Key attribute have a group key.
		/// </summary>
		KeyGroup=1,
		/// <summary>
		/// Key attribute has an electronic product attached.
		/// </summary>
		ElectronicKey=2,

		// Names the conversions use.
		Normal = 3,
		Over = 4
	}
}
