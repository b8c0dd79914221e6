namespace OnlineSOs.Enumerations.RemotePDs
{
	/// <summary>
	/// Types of the remote pd.
	/// </summary>
	public enum RemotePDSOType
	{
		/// <summary>
		/// Starts at 1, so a zero value does not match any type.
		/// </summary>
		WallPD = 1,
		MobilePD = 2,

		// Names the conversions use.
		Handheld = 3,
		SmallStationary = 4,
		Unknown = 0
	}
}
