/*
 * Names the system types Standard and CLIQ; Unknown is zero and so the default.
 */
namespace Types.Services.FileFormatServices.LegacyFileFormatServices.SuperlockWinForKeybank {
	public enum SuperlockWinForKeybankSystemType {
		Unknown = 0,
		Standard = 0x1,
		CLIQ = 0x2,
	}
}
