namespace OnlineSOs.Enumerations.Security
{
	/// <summary>
	/// Defines the 2 encryption modes.
	/// </summary>
	public enum EncryptionMode
	{
		/// <summary>
		/// Use ECB encryption mode.
		/// </summary>
		ECB=0,
		/// <summary>
		/// Use CBC encryption mode.
		/// </summary>
		CBC=1,

		// Names the conversions use.
		ElectronicCodeBook = ECB,
		CipherBlockChaining = CBC
	}
}
