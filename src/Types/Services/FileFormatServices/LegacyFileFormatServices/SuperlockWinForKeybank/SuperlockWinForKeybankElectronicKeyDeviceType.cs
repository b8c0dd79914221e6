/*
 * Names the electronic key device kinds: normal, industrial or temporary; Unknown is zero.
 */
namespace Types.Services.FileFormatServices.LegacyFileFormatServices.SuperlockWinForKeybank {
	public enum SuperlockWinForKeybankElectronicKeyDeviceType {
		Unknown = 0,
		NormalKey = 0x1,
		IndustrialKey = 0x2,
		TemporaryKey = 0x3,
	}
}
