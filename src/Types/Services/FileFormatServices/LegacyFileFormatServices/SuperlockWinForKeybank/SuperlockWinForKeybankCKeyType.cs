/*
 * Names the SuperlockWinForKeybank CKey types, most kinds paired with an inactive variant; Unknown
 * is zero and so the default.
 */
namespace Types.Services.FileFormatServices.LegacyFileFormatServices.SuperlockWinForKeybank {
	public enum SuperlockWinForKeybankCKeyType {
		Unknown = 0,
		MasterReplace = 0x1,
		CurrenMaster = 0x2,
		Normal = 0x3,
		InactiveMaster = 0x4,
		InactiveNormal = 0x5,
		ServiceKey = 0x6,
		InactiveServiceKey = 0x7,
		SubMaster = 0x8,
		InactiveSubMaster = 0x9,
	}
}
