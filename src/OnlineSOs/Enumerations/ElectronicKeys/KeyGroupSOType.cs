namespace OnlineSOs.Enumerations.ElectronicKeys
{
	/// <summary>
	/// Types of the key groups.
	/// </summary>
	public enum KeyGroupSOType
	{
		/// <summary>
		/// Unknown type, expected to be a new type that is not suppoorted.
		/// </summary>
		Unknown = 0,
		/// <summary>
		/// Normal keys, default type.
		/// </summary>
		Normal=1,
		/// <summary>
		/// Temporary key, key has a limited period of 12 hour to programm the electronic product after that it return to the
		/// same state as created.
		/// </summary>
		Temporary=2,

		// Names the conversions use.
		Electronical = 3,
		Mechanical = 4,
		Key_Primary = 5
	}
}
