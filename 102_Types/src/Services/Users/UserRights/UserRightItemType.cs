namespace Types.Services.Users.UserRights {
	/// <summary>
	/// Declaration order differs from value order: children follow their group but keep their later
	/// assigned numbers. For example Systems_ShowProjectName is 0x4d, declared among the 0x0-range
	/// Systems rights.
	/// </summary>
	public enum UserRightItemType {
		None = 0,
		Root = 0x1,
		Systems = 0x2,
		Systems_ViewSystemList = 0x3,
		Systems_EditSystemInformation = 0x4,
		Systems_UploadSystemToDCS = 0x5,
		Systems_ReleaseSystem = 0x6,
		Systems_DeleteSystem = 0x7,
		Systems_OpenSystem = 0x8,
		/// <summary>
		/// These three were added later with values after the rest, so the numbers stay stable as
		/// declared.
		/// </summary>
		Systems_ShowProjectName = 0x4d,
		Systems_ExportSIQFile = 0x4e,
		Systems_ReprogramElements = 0x4f,
		/// <summary>
		/// Systems_CreateSystem is 0x9 while its sub-rights are 0x1f and 0x20; parent and child
		/// values are not consecutive.
		/// </summary>
		Systems_CreateSystem = 0x9,
		Systems_CreateSystem_CLIQGo = 0x1f,
		Systems_CreateSystem_StandardCLIQ = 0x20,
		Systems_CreateMechanicalSystem = 0x30,
		Systems_ImportSystem = 0x31,
		Systems_ImportMOXFiles = 0x32,
		Systems_BackupRestore = 0x44,
		Systems_BackupLockSystem = 0x45,
		Systems_RestoreLockSystem = 0x46,
		/// <summary>
		/// The CKeys group occupies 0x21 to 0x29 but is declared before Keys at 0xa.
		/// </summary>
		CKeys = 0x21,
		CKeys_ViewCKeyList = 0x22,
		CKeys_EditCKeyInformation = 0x23,
		CKeys_CreateCKey = 0x24,
		CKeys_ReplaceCKey = 0x25,
		CKeys_DeleteCKey = 0x26,
		CKeys_ProgramCKey = 0x27,
		CKeys_ReplaceMasterCKey = 0x28,
		CKeys_ShowPINPUKList = 0x29,
		Keys = 0xa,
		Keys_ViewKeyList = 0xb,
		Keys_EditKeyInformation = 0xc,
		Keys_CreateKey = 0xd,
		Keys_ReplaceKey = 0xe,
		Keys_DeleteKey = 0xf,
		Keys_ProgramKey = 0x10,
		Cylinders = 0x11,
		Cylinders_ViewCylinderList = 0x12,
		Cylinders_EditCylinderInformation = 0x13,
		Cylinders_CreateCylinder = 0x14,
		Cylinders_DeleteCylinder = 0x15,
		Cylinders_ReplaceCylinder = 0x16,
		Cylinders_ProgramCylinder = 0x17,
		LockChart = 0x2d,
		LockChart_ViewLockChart = 0x2e,
		LockChart_EditLockChart = 0x2f,
		Users = 0x18,
		Users_ViewUserCard = 0x19,
		Users_EditUserInformation = 0x1a,
		OtherFunctions = 0x1b,
		OtherFunctions_ChangePin = 0x1c,
		OtherFunctions_PrintResellerInformation = 0x1d,
		OtherFunctions_PrintCustomerInformation = 0x1e,
		/// <summary>
		/// WipeCenter 0x43 and ShowPinPuk 0x5b sit far from their group's range; new rights should
		/// take unused values, not renumber.
		/// </summary>
		OtherFunctions_WipeCenter = 0x43,
		OtherFunctions_ShowPinPuk = 0x5b,
		SetupOptions = 0x2a,
		SetupOptions_ViewOptions = 0x2b,
		SetupOptions_EditOptions = 0x2c,
		SetupOptions_ManagePreparationToolSettings = 0x5c,
		HandInOuts = 0x33,
		HandInOuts_HandOut = 0x34,
		HandInOuts_HandIn = 0x35,
		HandInOuts_ChangeHandInDate = 0x36,
		HandInOuts_PrintReminders = 0x37,
		HandInOuts_Information = 0x42,
		KeyHolders = 0x38,
		KeyHolders_ViewKeyHolderList = 0x39,
		KeyHolders_EditKeyHolderInformation = 0x3a,
		KeyHolders_CreateKeyHolder = 0x3b,
		KeyHolders_ReplaceKeyHolder = 0x3c,
		KeyHolders_DeleteKeyHolder = 0x3d,
		KeyHolders_Import = 0x3e,
		KeyHolders_EnableDisableKeyHolder = 0x3f,
		KeyHolders_SetAllowedSystems = 0x40,
		KeyHolders_WizarKeyHolderSystems = 0x41,
		RemotePD = 0x47,
		RemotePD_ViewRemotePDList = 0x48,
		RemotePD_CreateRemotePD = 0x49,
		RemotePD_EditRemotePD = 0x4a,
		RemotePD_DeleteRemotePD = 0x4b,
		RemotePD_ProgramRemotePD = 0x4c,
		ElectronicProducts = 0x51,
		ElectronicProducts_CreateModify = 0x52,
		ElectronicProducts_Delete = 0x53,
		ElectronicProducts_CreateModifyMappingRules = 0x54,
		ElectronicProducts_DeleteMappingRules = 0x55,
		ElectronicProducts_ManagePreselected = 0x56,
		/// <summary>
		/// Installations runs 0x57 to 0x5a, the highest values assigned here.
		/// </summary>
		Installations = 0x57,
		Installations_CreateModify = 0x58,
		Installations_ManageRKeys = 0x59,
		Installations_ProgramRKeys = 0x5a,
	}
}
