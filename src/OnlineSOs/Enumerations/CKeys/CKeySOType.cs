namespace OnlineSOs.Enumerations.CKeys
{
	/// <summary>
	/// Type of the CKey
	/// </summary>
	public enum CKeySOType
	{
		/// <summary>
		/// Unknown type of the key, probably a new type that is not added to the server yet.
		/// </summary>
		Unknown=0,
		/// <summary>
		/// Current master key, is the last master key on the server.
		/// </summary>
		CurrentMaster=1,

		/// <summary>Currently the same Master key is also used as the Replacement key.</summary>
		CurrentReplacement=2,
		/// <summary>
		/// Normal key that can only lock and release the component is programmed.
		/// </summary>
		Normal=10,
		/// <summary>
		/// Sub master level key, it can create keys below the same level priority.
		/// </summary>
		SubMaster=4,
		/// <summary>
		/// The Current master key that was created on the server is replaced to a new master key, the new master key will be created
		/// to replace the old key on all the elements where the old key have authorization
		/// </summary>
		OldMaster=5,

		// Names the conversions use, for the codes their byte conversions read and write.
		AccessPlanKey = OldMaster,
		CLIQConnectKey = Normal,
		CLIQKey = CurrentReplacement,
		CLIQTouchKey = SubMaster,
		MechanicalKey = CurrentMaster
	}
}
