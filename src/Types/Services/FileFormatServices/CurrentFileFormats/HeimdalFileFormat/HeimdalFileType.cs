/*
 * Names the Heimdal file types; Unknown is zero and so the default value.
 */
namespace Types.Services.FileFormatServices.CurrentFileFormats.HeimdalFileFormat {
	public enum HeimdalFileType {
		Unknown = 0,
		Backup = 0x1,
	}
}
