namespace Types.Views {
	/// <summary>
	/// None is zero, so a default value names no collection. Values do not match ContextOptionType
	/// or FrameType for the same name, so never cast between them.
	/// </summary>
	public enum ContextOptionsCollectionType {
		None = 0,
		Main = 0x1,
		SystemList = 0x2,
		UserList = 0x3,
		KeyList = 0x4,
		CylinderList = 0x5,
		SystemKeyList = 0x6,
		DownloadersList = 0x7,
		BootloadersList = 0x8,
		CKeyList = 0x9,
		PDList = 0xa,
		FirmwaresList = 0xb,
		AdminTool = 0xc,
		AdminToolUserList = 0xd,
		AdminToolInstallationList = 0xe,
		AdminToolDatabaseUpdateList = 0xf,
		AdminToolAAKeyList = 0x10,
		ElectronicProductsList = 0x11,
		ElectronicProductsMappingList = 0x12,
		SystemCard = 0x13,
		MainAdminActionPanel = 0x14,
		SimpleUserCard = 0x15,
		SimpleHome = 0x16,
		LockChartSystemAccesses = 0x17,
		/// <summary>
		/// RemotePDList and RemotePDCard are the last values; append new collections after them.
		/// </summary>
		RemotePDList = 0x18,
		RemotePDCard = 0x19,
	}
}
