namespace OnlineSOs.Entities.SubEntities.Keys
{
	/// <summary>
	/// States the place where the key is created
	/// </summary>
	public enum KeyCreationPlaceSO
	{
		/// <summary>
		/// Key creation place is unknown
		/// </summary>
		Unknown = 0,
		/// <summary>
		/// Factory key, keys generated in the factory
		/// </summary>
		Factory = 1,
		/// <summary>
		/// Local keys, keys generated in server because system was created in VA or some other application
		/// </summary>
		Locally = 2,

		// Names the conversions use.
		Electronic = 3,
		LockingSystems = 4
	}
}
