namespace OnlineSOs.Enumerations.SecureServer
{
	/// <summary>
	/// Defines the possible operations in a secure command.
	/// </summary>
	public enum MulticommandOperation
	{
		/// <summary>
		/// Empty operation, not operation defined.
		/// </summary>
		None = 0,

		/// <summary>
		/// Login operation
		/// </summary>
		Login = 1,

		/// <summary>
		/// Authenticate token key operation
		/// </summary>
		AuthenticateTokenKey = 2,

		/// <summary>
		/// New authorization operation.
		/// </summary>
		CLIQPreparation = 3,

		/// <summary>
		/// Add system operation.
		/// </summary>
		CreateSystem = 4,

		/// <summary>
		/// Get Key Group Lockchart operation.
		/// </summary>
		GetKeyGroupLockchartFragment = 5,

		/// <summary>
		/// Delete AA key operation.
		/// </summary>
		DeleteAAKey = 6,

		/// <summary>
		/// Delete R key operation.
		/// </summary>
		DeleteRKey = 7,

		/// <summary>
		/// PIN code generation operation.
		/// </summary>
		GenerateNewPINCodeBatch = 8,

		/// <summary>
		/// Lockchart update access operation.
		/// </summary>
		LockchartUpdateAccess = 9,

		/// <summary>
		/// Open System operation.
		/// </summary>
		OpenSystem = 10,

		/// <summary>
		/// Open system by IDCard operation
		/// </summary>
		OpenSystemByIDCard = 12,

		/// <summary>
		/// Create a new downloader operation.
		/// </summary>
		CreateDownloader = 13,

		/// <summary>
		/// Create a new firmware operation
		/// </summary>
		CreateFirmware = 14,

		/// <summary>
		/// Delete a downloader operation.
		/// </summary>
		DeleteDownloader = 15,

		/// <summary>
		/// Delete firmware operation.
		/// </summary>
		DeleteFirmware = 16,

		/// <summary>
		/// Delete an electronic Product operation.
		/// </summary>
		DeleteElectronicProduct = 17,

		/// <summary>
		/// Create electronic product operation.
		/// </summary>
		CreateElectronicProduct = 18,

		/// <summary>
		/// Delete System operation.
		/// </summary>
		DeleteSystem = 19,

		/// <summary>
		/// Set system as deleted operation.
		/// </summary>
		SetSystemAsDeleted = 20,

		/// <summary>
		/// Get audit events range operation, it includes operation result in the operation data buffer
		/// </summary>
		GetAuditEventsRange = 21,

		/// <summary>
		/// Program AA key operation.
		/// </summary>
		ProgramAAKey = 22,

		/// <summary>
		/// Program R key operation.
		/// </summary>
		ProgramRKey = 23,

		/// <summary>
		/// Publish System operation.
		/// </summary>
		PublishSystem = 24,

		/// <summary>
		/// Get PINPUK operation.
		/// </summary>
		GetPINPUK = 25,

		/// <summary>
		/// List PIN PUK operation.
		/// </summary>
		ListPINPUK = 26,

		/// <summary>
		/// Delete publishing request operation.
		/// </summary>
		DeletePublishingRequest = 27,

		/// <summary>
		/// Change PIN code operation.
		/// </summary>
		ChangePIN = 28,

		/// <summary>
		/// Program electronic key operation.
		/// </summary>
		ProgramElectronicKey = 29,

		/// <summary>
		/// Program Cylinder operation.
		/// </summary>
		ProgramCylinderSide = 30,

		/// <summary>
		/// Program CKey operation.
		/// </summary>
		ProgramCKey = 31,

		/// <summary>
		/// Get SIQ file content
		/// </summary>
		GetSIQFileContent = 32,

		/// <summary>
		/// Transfer Systems to other reseller operation.
		/// </summary>
		TransferSystemsToReseller = 33,

		/// <summary>
		/// Create a new master C key operation.
		/// </summary>
		CreateMasterCKey = 34,

		/// <summary>
		/// List PIN PUK of the C keys operation.
		/// </summary>
		CKeyListPINPUK = 36,

		/// <summary>
		/// Get a part/fragment of the key lockchart matrix.
		/// </summary>
		GetKeyLockchartFragmentForExpandedKeyGroup = 37,

		/// <summary>
		/// Wipe element operation.
		/// </summary>
		WipeElement = 38,

		/// <summary>
		/// Factory opening of a system that belongs to a reseller.
		/// </summary>
		OpenResellerSystemByFactory = 39,

		/// <summary>
		/// Request manual backup operation.
		/// </summary>
		RequestManualBackup = 41,
		/// <summary>
		/// Delete backup request operation.
		/// </summary>
		DeleteBackupRequest = 42,

		/// <summary>
		/// Request Restore operation.
		/// </summary>
		RequestRestoreBackup = 43,

		/// <summary>
		/// Create bootloader operation.
		/// </summary>
		CreateBootloader = 44,

		/// <summary>
		/// Delete bootloader operation.
		/// </summary>
		DeleteBootloader = 45,

		/// <summary>
		/// Values 40 and 35 are missing from the sequence. Each number must keep its meaning,
		/// because client and server both use these values.
		/// </summary>
		ProgramReplacementKey = 46,

		CLIQPreparationRemotePD = 47,

		ProgramRemotePD = 48,

		/// <summary>
		/// This command's short authentication flag is false, so the token key has to stay
		/// connected for it.
		/// </summary>
		ProgramReplacementKeyForPaperKeys = 49,

		ExportElectronicProducts = 50,

		ImportElectronicProducts = 51,

		GetKeyAndCylinderGroupLockchartFragment = 52,

		GetKeyGroupLockchartFragmentForExpandedCylinderGroup = 53,

		GetCylinderGroupLockchartFragmentForExpandedKeyGroup = 54,

		GetLockchartFragmentForExpandedGroups = 55,

		/// <summary>
		/// New operations take the next free number, and the matching short authentication flag
		/// goes in SecureServerShortAuthenticationConstants.
		/// </summary>
		ExecuteProtectedCommand = 56
	}
}
