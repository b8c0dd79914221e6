namespace OnlineSOs.Enumerations.Wipe
{
	/// <summary>
	/// Starts at 1, so zero does not match any element type.
	/// </summary>
	public enum WipeElementTypeSO
	{
		Key=1,
		Cylinder=2,

		// Names the conversions use.
		LocalUser = 3,
		Unknown = 0
	}
}
