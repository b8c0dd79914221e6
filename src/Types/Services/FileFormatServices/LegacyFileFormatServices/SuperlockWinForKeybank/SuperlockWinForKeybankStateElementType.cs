/*
 * Names the element states Active, Inactive and Deleted; Unknown is zero and default.
 */
namespace Types.Services.FileFormatServices.LegacyFileFormatServices.SuperlockWinForKeybank {
	public enum SuperlockWinForKeybankStateElementType {
		Unknown = 0,
		Active = 0x1,
		Inactive = 0x2,
		Deleted = 0x3,
	}
}
