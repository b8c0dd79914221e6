/*
 * Names the operation kinds; Nothing is zero and so the default value.
 */
namespace Types.Services.FileFormatServices.LegacyFileFormatServices.SuperlockWinForKeybank {
	public enum SuperlockWinForKeybankOperationType {
		Nothing = 0,
		Import = 0x1,
		Update = 0x2,
		Create = 0x3,
	}
}
