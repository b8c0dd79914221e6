namespace Types.Views {
	/// <summary>
	/// List frames run 0x1 to 0x13, card and panel frames follow from 0x14. Values differ from
	/// ViewType for similar names, so the two enums are not interchangeable.
	/// </summary>
	public enum FrameType {
		None = 0,
		SimpleSystemList = 0x1,
		SimpleUserList = 0x2,
		KeyList = 0x3,
		SimpleKeyList = 0x4,
		SimpleCLIQGoKeyList = 0x5,
		CylinderListWithGrouping = 0x6,
		SimpleCylinderList = 0x7,
		SimpleCLIQGoCylinderList = 0x8,
		DownloadersList = 0x9,
		BootloadersList = 0xa,
		PDList = 0xb,
		CKeyList = 0xc,
		FirmwaresList = 0xd,
		ElectronicProductsList = 0xe,
		ElectronicProductsMappingList = 0xf,
		AdminToolUserList = 0x10,
		InstallationList = 0x11,
		AdminToolDatabaseUpdateList = 0x12,
		AAKeyList = 0x13,
		SimpleHome = 0x14,
		SimpleSystemCardInList = 0x15,
		SimpleNewSystemCard = 0x16,
		SimpleSystemCard = 0x17,
		SimpleElectronicKeyCard = 0x18,
		SimpleCylinderCard = 0x19,
		SimpleUserCard = 0x1a,
		SimpleAdministratorUserCard = 0x1b,
		ActionPanelAdminTool = 0x1c,
		ActionPanelElectronicProducts = 0x1d,
		SimpleInstallationCard = 0x1e,
		SimpleAAKeyCard = 0x1f,
		SimpleDownloaderCard = 0x20,
		SimpleNewDownloaderCard = 0x21,
		SimpleASIC2FirmwareCard = 0x22,
		SimpleNewASIC2FirmwareCard = 0x23,
		SimpleRemoteFirmwareCard = 0x24,
		/// <summary>
		/// Member names spelled ElectronicProduc without the final t must be referenced as spelled.
		/// </summary>
		SimpleASIC2ElectronicProducCard = 0x25,
		SimpleNewASIC2ElectronicProducCard = 0x26,
		SimpleCKeyCard = 0x27,
		SimpleNewInstallationCard = 0x28,
		SimpleElectronicInformationCard = 0x29,
		SimpleSetupOptions = 0x2a,
		SimplePreSelectedElectronicProducts = 0x2b,
		Lockchart = 0x2c,
		SimpleKeyGroupCard = 0x2d,
		SimplePDSetupCard = 0x2e,
		ComputerGeneralSettings = 0x2f,
		SimplePreSelectedFirmwareDownloaderCard = 0x30,
		SimpleAuditEventList = 0x31,
		SimpleRemotePDList = 0x32,
		RemotePDCard = 0x33,
		SimpleBootloaderCard = 0x34,
		SimpleNewBootloaderCard = 0x35,
		SimpleRemoteElectronicProductCard = 0x36,
		SimpleAssignResellerToSystem = 0x37,
		AutomaticBackupSettings = 0x38,
		/// <summary>
		/// RemotePDList 0x39 differs from SimpleRemotePDList 0x32; both exist as separate frames.
		/// </summary>
		RemotePDList = 0x39,
	}
}
