/*
 * Names the Heimdal content types; Unknown is zero and so the default value.
 */
namespace Types.Services.FileFormatServices.CurrentFileFormatServices.HeimdalFileFormat {
	public enum HeimdalContentType {
		Unknown = 0,
		System = 0x1,
	}
}
