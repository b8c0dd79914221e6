/*
 * Names the image formats; Unknown is zero and so the default value.
 */
namespace Types.Services.FileFormatServices.LegacyFileFormatServices.SuperlockWinForKeybank {
	public enum SuperlockWinForKeybankImageType {
		Unknown = 0,
		Bitmap = 0x1,
		JPEG = 0x2,
		MetaFile = 0x3,
		Icon = 0x4,
	}
}
