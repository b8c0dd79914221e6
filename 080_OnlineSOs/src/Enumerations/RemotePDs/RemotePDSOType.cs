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
		MobilePD = 2
	}
}
