namespace OnlineSOs.Enumerations.Downloaders
{
	/// <summary>
	/// Defines the type of the downloader.
	/// </summary>
	public enum DownloaderSOType
	{
		/// <summary>
		/// Unknown downloader type, probably a new downloader type that is not supporte by the server.
		/// </summary>
		Unknown=0,
		/// <summary>
		/// ASIC1 downloader type.
		/// </summary>
		ASIC1=1,
		/// <summary>
		/// ASIC2 downloader type.
		/// </summary>
		ASIC2=2,

		// Names the conversions use.
		KLVTen = ASIC2,
		KLVTwo = ASIC1
	}
}
