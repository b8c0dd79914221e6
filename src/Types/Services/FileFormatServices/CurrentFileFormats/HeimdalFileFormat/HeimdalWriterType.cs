/*
 * Names the Heimdal writer types; Unknown is zero and so the default value.
 */
namespace Types.Services.FileFormatServices.CurrentFileFormats.HeimdalFileFormat {
	public enum HeimdalWriterType {
		Unknown = 0,
		Binary = 0x1,
	}
}
