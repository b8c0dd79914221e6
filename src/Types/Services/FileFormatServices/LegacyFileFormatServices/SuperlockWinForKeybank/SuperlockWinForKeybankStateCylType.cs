/*
 * Names the cylinder states: installed, uninstalled, lost or destroyed; Unknown is zero.
 */
namespace Types.Services.FileFormatServices.LegacyFileFormatServices.SuperlockWinForKeybank {
	public enum SuperlockWinForKeybankStateCylType {
		Unknown = 0,
		Uninstall = 0x1,
		Install = 0x2,
		Lost = 0x3,
		Destroy = 0x4,
	}
}
