/*
 * Names the import stages in value order: the Reading members for each data section, then
 * OpeningSystem and RemovingSystem, then the two outcomes; None is zero.
 */
namespace Types.Services.FileFormatServices.LegacyFileFormatServices.SuperlockWinForKeybank {
	public enum SuperlockWinForKeybankSectionType {
		None = 0,
		ReadingSystem = 0x1,
		ReadingQty = 0x2,
		ReadingKeys = 0x3,
		ReadingCylinders = 0x4,
		ReadingCKeys = 0x5,
		ReadingGroups = 0x6,
		ReadingElecKeys = 0x7,
		ReadingXData = 0x8,
		OpeningSystem = 0x9,
		RemovingSystem = 0xa,
		ImportedSuccesfully = 0xb,
		ImportFails = 0xc,
	}
}
