/*
 * Names the categories that context options are grouped under; None is zero, and values run
 * unbroken from 0 to 17.
 */
namespace Types.Views {
	public enum CategoryContextOptionsType {
		None = 0,
		Edit = 0x1,
		List = 0x2,
		View = 0x3,
		Help = 0x4,
		System = 0x5,
		Program = 0x6,
		Setup = 0x7,
		ElectronicProducts = 0x8,
		CLIQSetup = 0x9,
		Administration = 0xa,
		OtherAdministration = 0xb,
		SimpleCategory = 0xc,
		// Other names the callers use.
		AdministrationCategory = 13,
		Application = 14,
		Empty = 15,
		LanguageSubCategory = 16,
		OptionsCategory = 17,
	}
}
