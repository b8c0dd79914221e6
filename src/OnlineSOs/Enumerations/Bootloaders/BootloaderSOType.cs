namespace OnlineSOs.Enumerations.Bootloaders
{
	/// <summary>
	/// Defines the type of the bootloader
	/// </summary>
	public enum BootloaderSOType
	{
		/// <summary>
		/// Unknown bootloader, probably a new bootloader that is not supported.
		/// </summary>
		Unknown = 0,
		/// <summary>
		/// Bootloader for remote pd type wall
		/// </summary>
		WallPD = 1,
		/// <summary>
		/// Bootloader for remote PD type Mobile.
		/// </summary>
		MobilePD = 2,
		/// <summary>
		/// Names the conversions use: the byte codes 1 and 2, and 0 for a type not valid or not
		/// defined yet.
		/// </summary>
		FirmwareUpdater = WallPD,
		Programmer = MobilePD,
		NotValid = Unknown,
		Undefined = Unknown
	}
}
