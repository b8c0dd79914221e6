/*
 * Names the import system types; with no Unknown member, iSLWin is zero and the default.
 */
namespace Types.Services.FileFormatServices.LegacyFileFormatServices.SuperlockWinForKeybank {
	public enum SuperlockWinForKeybankImportSystemType {
		iSLWin = 0,
		isLDos = 0x1,
		iAA_ = 0x2,
	}
}
