namespace OnlineSOs.Enumerations.ElectronicProducts.Firmwares
{
	/// <summary>
	/// Defines the kind of Remote PD that can be generated.
	/// </summary>
	public enum RemotePDOptionsTypeSO
	{
		/// <summary>
		/// Do not generate a Remote PD firmware
		/// </summary>
		None = 0,
		/// <summary>
		/// Normal Remote PD, with all functions including keys list.
		/// </summary>
		Normal = 1,
		/// <summary>
		/// It allows to update a key from another wall PD.
		/// </summary>
		KeyUpdater = 2,
		/// <summary>
		/// Unknown case
		/// </summary>
		Unknown=3,

		// Names the conversions use.
		Delay = Normal,
		RemotePDMultipleFCode = KeyUpdater,
		RemotePDNotSupported = 4,
		RemotePDSingleFCode = Normal,
		ShortPulse = KeyUpdater
	}
}
