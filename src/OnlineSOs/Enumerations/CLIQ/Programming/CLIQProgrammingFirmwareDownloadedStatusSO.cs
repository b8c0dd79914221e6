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
		AlreadyDownloaded = Downloaded,
		Downloading = Skipped,
		DownloadingAwaitingContinuation = AlreadyCorrect,
		ForcedToDownload = CouldDowngrade,
		NotDownloaded = None,
		EmptyOrInvalidFirmware = 6,
		NoNeedToBeDownloaded = 7,
		NotApplicable = 8,
		NotSank = 9
	}
}
