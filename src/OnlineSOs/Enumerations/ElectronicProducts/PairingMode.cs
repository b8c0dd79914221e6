namespace OnlineSOs.Enumerations.ElectronicProducts
{
	/// <summary>
	/// Stored in a byte. Pairing is 0, so it is also what an unset value reads as.
	/// </summary>
	public enum PairingMode : byte
	{
		/// <summary>
		/// This programming button is designed to be used to sign the PD or R KEY again to the template.
		/// product is in an unregistered state, and return to the original program button to respond to input.
		/// </summary> 
		Pairing = 0,

		/// <summary>
		/// After this mode, you can release the PD or R KEY from E-seal LOCK
		/// Responding to the programming button is strammt to release.
		/// </summary> 
		NoPairing = 1,

		// Names the conversions use.
		NormalMode = 2,
		SecureMode = 3,
		AvgDir = 4,
		// Name the backup section's default uses.
		SoftwareDriven = 5
	}
}
