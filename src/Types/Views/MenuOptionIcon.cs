/*
 * Names the icon of each menu option; KeyList is zero, so a default value is KeyList rather than
 * an empty icon.
 */
namespace Types.Views {
	public enum MenuOptionIcon {
		KeyList = 0,
		CylList = 0x1,
		CKeyList = 0x2,
		LockChart = 0x3,
		NewSystem = 0x4,
		Import = 0x5,
		PDList = 0x6,
		ElectronicInfo = 0x7,
		PDSetup = 0x8,
		AAKeyList = 0x9,
		ElecProdList = 0xa,
		FWList = 0xb,
		Wipe = 0xc,
		UserList = 0xd,
		Setup = 0xe,
		CompanyData = 0xf,
		Languages = 0x10,
		ReportDesigner = 0x11,
		FileDesigner = 0x12,
		SystemList = 0x13,
		/// <summary>
		/// 0x14 is 20, so the decimal members below continue the run from 21 up to 34 with no gap
		/// or repeat; two members sharing a number would compare equal.
		/// </summary>
		KeyHolderList = 0x14,
		// Other names the callers use.
		AvailableKeyList = 21,
		ContactData = 22,
		CylinderList = 23,
		LanguageManagement = 24,
		NewLockingSystem = 25,
		OldSystemIntegration = 26,
		OperationLocations = 27,
		OperationLocationsInfoCard = 28,
		OperationLocationsSettings = 29,
		ProgrammedElectronicKeys = 30,
		ProgrammedStandardProgrammingDevices = 31,
		ResetElectronicKeys = 32,
		Settings = 33,
		UserAccessList = 34,
	}
}
