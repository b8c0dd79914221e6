namespace OnlineSOs.Enumerations.KeyAccesses
{
	/// <summary>
	/// Defines the mode that the key authorization model are generated
	/// </summary>
	public enum KeyAccessesModeSO
	{
		/// <summary>
		/// Not defined accesses mode.
		/// </summary>
		Unknown=0,
		/// <summary>
		/// Authorizations list are the details of the key including 
		/// </summary>
		Raw=1,

		// Names the conversions use.
		LocalList = 2,
		MasterList = 3
	}
}
