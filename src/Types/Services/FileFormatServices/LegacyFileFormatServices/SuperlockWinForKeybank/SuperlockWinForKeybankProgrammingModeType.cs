/*
 * Names the programming modes, Unprogrammed through the protected modes to Functional; Unknown is
 * zero and the default.
 */
namespace Types.Services.FileFormatServices.LegacyFileFormatServices.SuperlockWinForKeybank {
	public enum SuperlockWinForKeybankProgrammingModeType {
		Unknown = 0,
		Unprogrammed = 0x1,
		AAProtected = 0x2,
		DProtected = 0x3,
		CProtected = 0x4,
		Functional = 0x5,
	}
}
