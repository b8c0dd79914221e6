/*
 * Names the systems a system can come from; Unknown is zero and so the default.
 */
namespace Types.Services.FileFormatServices.LegacyFileFormatServices.SuperlockWinForKeybank {
	public enum SuperlockWinForKeybankSystemFromType {
		Unknown = 0,
		KBElite = 0x1,
		KBCliq = 0x2,
		SLD = 0x3,
		SLW = 0x4,
		AA32 = 0x5,
	}
}
