/*
 * Names the cylinder device kinds, normal or industrial lock; Unknown is zero.
 */
namespace Types.Services.FileFormatServices.LegacyFileFormatServices.SuperlockWinForKeybank {
	public enum SuperlockWinForKeybankCylDeviceType {
		Unknown = 0,
		NormalLock = 0x1,
		IndustrialLock = 0x2,
	}
}
