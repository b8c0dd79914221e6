namespace OnlineSOs.Enumerations.AAKeys
{
	/// <summary>
	/// Type of the "AAKey" key.
	/// </summary>
	public enum KeySOType
	{
		/// <summary>
		/// Unknown key, probably is a new key type
		/// </summary>
		Unknown = 0,

		/// <summary>
		/// Key that is the new Master key, this key have in the server the latest copy of the system secret
		/// and was the key that create the system
		/// </summary>
		CurrentMaster=1,
		/// <summary>
		/// Key that is created by the administrator after regenerade the system secret
		/// </summary>
		Replacement=2,
		/// <summary>
		/// Number 3 isn't used, changed the system key not the master key of the system.
		/// </summary>
		/// <summary>
		/// Key that was Master key but, the administrator does regenerate the system secret on the server.
		/// </summary>
		OldMaster=4,

		/// <summary>
		/// Normal key that can't create keys and can't be upgraded to master or sub-master.
		/// </summary>
		Normal=10,

		// Names the conversions use.
		CommunicationKey = CurrentMaster,
		IdentificationKey = Replacement,
		FixedFunctionKey = OldMaster,
		CLIQConnectKey = Normal
	}
}
