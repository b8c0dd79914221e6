namespace OnlineSOs.Misc.SetupOptions
{
	/// <summary>
	/// Starts at 1, so zero does not match any reader type.
	/// </summary>
	public enum MagneticCardReaderTypeSO
	{
		Generic = 1,
		MSREYD647 = 2,

		// Names the conversions use.
		Intex = 3,
		MPR35 = 5,
		MedeaLine = 4,
		Postnet = 6
	}
}
