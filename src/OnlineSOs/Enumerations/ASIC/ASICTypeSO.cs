namespace OnlineSOs.Enumerations.ASIC
{
	/// <summary>
	/// ASICs supported on the system.
	/// </summary>
	public enum ASICTypeSO
	{
		/// <summary>
		/// Unknown ASIC type, is expected to be a new ASIC types.
		/// </summary>
		Unknown=0,
		/// <summary>
		/// ASIC1
		/// </summary>
		ASIC1 = 1,
		/// <summary>
		/// ASIC2
		/// </summary>
		ASIC2 = 2,
		/// <summary>
		/// ASIC 3 used on Remote's PD with BLE
		/// </summary>
		RemotePD = 3,

		// Names the conversions use.
		ASIC2200 = RemotePD,
		CLIQGO = ASIC2,
		Common = ASIC1,
		Omega = ASIC1,
		Rijndael = ASIC2,
		Sigma = RemotePD,
		NONE = Unknown,
		SecondGenerationMIFARE = 4
	}
}
