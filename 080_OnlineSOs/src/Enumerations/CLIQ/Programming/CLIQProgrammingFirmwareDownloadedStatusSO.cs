namespace OnlineSOs.Enumerations.CLIQ.Programming
{
	/// <summary>
	/// Defines the status of the downgrade of the firmware.
	/// </summary>
	public enum CLIQProgrammingFirmwareDownloadedStatusSO
	{
		/// <summary>
		/// Unknown (0) is the default when no status was received. None (1) is a status that was
		/// actually reported.
		/// </summary>
		Unknown=0,
		None=1,
		Downloaded=2,
		CouldDowngrade=3,
		Skipped=4,
		AlreadyCorrect=5,

		// Names the conversions use.
		AlreadyDownloaded = 6,
		Downloading = 7,
		DownloadingAwaitingContinuation = 8,
		ForcedToDownload = 9,
		NotDownloaded = 10
	}
}
