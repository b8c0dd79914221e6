namespace OnlineSOs.Enumerations.PublishisingRequest
{
	/// <summary>
	/// Values to know the publishing request status.
	/// </summary>
	public enum PublishingRequestStatusSOType
	{
		/// <summary>
		/// Publishing request status
		/// </summary>
		None=0,
		/// <summary>
		/// Publishing request status, publish request is pending to do
		/// </summary>
		Pending=1,
		/// <summary>
		/// Publishing request status, the publishing process is processing.
		/// </summary>
		Processing=2,
		/// <summary>
		/// Publishing request status, the publishing request is done.
		/// </summary>
		Published=3,
		/// <summary>
		/// Publishing request status, the publishing system failed.
		/// </summary>
		Failed=4,

		// Names the conversions use.
		Canceled = 5,
		Checking = 6,
		Completed = 7,
		ProcessingOnline = 8
	}
}
