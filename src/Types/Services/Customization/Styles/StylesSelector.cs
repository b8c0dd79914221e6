/*
 * Names the style selectors, one per text box, dialog or list; None is zero and so the default
 * value.
 */
namespace Types.Services.Customization.Styles {
	public enum StylesSelector {
		None = 0,
		TextBox = 0x1,
		SystemList = 0x2,
		KeyList = 0x3,
		SimpleKeyList = 0x4,
		CylinderList = 0x5,
		UserList = 0x6,
		DownloaderList = 0x7,
		BootloaderList = 0x8,
		CKeyList = 0x9,
		PDList = 0xa,
		FirmwareList = 0xb,
		AdminToolWorkstationList = 0xc,
		InstallationList = 0xd,
		DatabaseUpdateList = 0xe,
		AdminToolUserList = 0xf,
		AdminToolAAKeyList = 0x10,
		ElectronicProductList = 0x11,
		OpenFileDialog = 0x12,
		RichTextBox = 0x13,
		/// <summary>
		/// 0x14 is 20, so the decimal members below continue the run unbroken up to 26; two members
		/// sharing a number would compare equal.
		/// </summary>
		RemotePDList = 0x14,
		// Other names the callers use.
		AAKeyList = 21,
		KeyList_Lite = 22,
		OnlineSOBootloaderList = 23,
		OnlineSODownloaderList = 24,
		OnlineSOElectronicProductList = 25,
		OnlineSOFirmwareList = 26,
	}
}
