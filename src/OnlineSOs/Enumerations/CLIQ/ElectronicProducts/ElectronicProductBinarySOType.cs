namespace OnlineSOs.Enumerations.CLIQ.ElectronicProducts
{
	/// <summary>
	/// Defines the different binary code types for the bootloader and firmware files.
	/// </summary>
	public enum ElectronicProductBinarySOType
	{
		/// <summary>
		/// Unknown typs, these option is also used when the file is not a valid CLIQ firmware, bootloader or downloader file.
		/// </summary>
		Unknown=0,
		/// <summary>
		/// A bootloader file.
		/// </summary>
		Bootloader=1,
		/// <summary>
		/// A downloader file.
		/// </summary>
		Downloader=2,
		/// <summary>
		/// A firmware file.
		/// </summary>
		Firmware=3
	}
}
