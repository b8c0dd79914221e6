/*
 * Names the SuperlockWinForKeybank CLIQ cylinder types, with Untyped kept apart from Unknown,
 * which is zero and the default.
 */
namespace Types.Services.FileFormatServices.LegacyFileFormatServices.SuperlockWinForKeybank {
	public enum SuperlockWinForKeybankCylCLIQType {
		Unknown = 0,
		Untyped = 0x1,
		Mech_ = 0x2,
		_Mech = 0x3,
		MechMech = 0x4,
		Elec_ = 0x5,
		_Elec = 0x6,
		ElecMech = 0x7,
		MechElec = 0x8,
		ElecElec = 0x9,
	}
}
