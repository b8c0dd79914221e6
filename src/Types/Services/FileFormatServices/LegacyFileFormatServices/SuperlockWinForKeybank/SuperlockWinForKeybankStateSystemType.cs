/*
 * Names the system states Free and Blocked; Unknown is zero and so the default.
 */
namespace Types.Services.FileFormatServices.LegacyFileFormatServices.SuperlockWinForKeybank {
	public enum SuperlockWinForKeybankStateSystemType {
		Unknown = 0,
		Free = 0x1,
		Blocked = 0x2,
	}
}
