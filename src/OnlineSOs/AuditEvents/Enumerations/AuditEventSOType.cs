namespace OnlineSOs.AuditEvents.Enumerations
{
	/// <summary>
	/// Type of the events
	/// </summary>
	public enum AuditEventSOType
	{
		/// <summary>
		/// The value is unknown probably is a new event type for the server.
		/// </summary>
		Unknown=-1,
		/// <summary>
		/// Zero marks an event with no type set. It is not the same as Unknown (-1), which stands
		/// for a value this side does not recognise.
		/// </summary>
		None=0,
		/// <summary>
		/// Login event.
		/// </summary>
		Login=1,
		/// <summary>
		/// Open System event.
		/// </summary>
		OpenSystem=2,
		/// <summary>
		/// Open System by CYMENEX event.
		/// </summary>
		OpenSystemByCYMENEX=3,
		/// <summary>
		/// Opening a system with an ID card. The multi-step command has its own OpenSystemByIDCard
		/// operation and short authentication flag.
		/// </summary>
		OpenSystemByIDCard=4,

		/// <summary>
		/// Create a system event.
		/// </summary>
		CreateSystem=5,
		/// <summary>
		/// Delete a system event
		/// </summary>
		DeleteSystem=6,
		/// <summary>
		/// Close a system event
		/// </summary>
		CloseSystem=7,
		/// <summary>
		/// Delete a user event
		/// </summary>
		DeleteUser=8,
		/// <summary>
		/// Create a user event
		/// </summary>
		CreateUser=9,
		/// <summary>
		/// User logout event
		/// </summary>
		LogOut=10,
		/// <summary>
		/// Create Installation event
		/// </summary>
		CreateInstallation=11,
		/// <summary>
		/// Create Token Key event
		/// </summary>
		CreateTokenKey=12,
		/// <summary>
		/// Delete Token Key event
		/// </summary>
		DeleteTokenKey=13,
		/// <summary>
		/// Request to publish the system event.
		/// </summary>
		RequestPublishSystem=14,

		/// <summary>
		/// The request to publish the system is processed
		/// </summary>
		PublishRequestProcessed=15,
		/// <summary>
		/// Program Token Key event
		/// </summary>
		ProgramTokenKey=16,

		/// <summary>
		/// Change PIN event
		/// </summary>
		ChangePINTokenKey=17,

		/// <summary>
		/// Request manual backup event
		/// </summary>
		RequestManualBackup = 18,

		/// <summary>
		/// Request manual backup processed
		/// </summary>
		RequestManualBackupProcessed = 19,

		/// <summary>
		/// Request backup failed 
		/// </summary>
		RequestBackupFailed = 20,

		/// <summary>
		/// Request restore backup event
		/// </summary>
		RequestRestoreBackup = 21,

		/// <summary>
		/// Request restore backup processed
		/// </summary>
		RequestRestoreBackupProcessed = 22,

		/// <summary>
		/// Request restore backup failed 
		/// </summary>
		RequestRestoreBackupFailed = 23,
		
		/// <summary>
		/// AA Key Replacement Process Started
		/// </summary>
		StartReplacementProcess=24,
		
		/// <summary>
		/// AA Key Replacement Process Ended
		/// </summary>
		EndReplacementProcess=25,
		/// <summary>
		/// Start Paper keys Process started
		/// </summary>
		StartPaperKeysProcess = 26,
		/// <summary>
		/// Paper keys Process ended.
		/// </summary>
		EndPaperKeysProcess = 27,

		/// <summary>
		/// User admin. started the proccess to regenerate the correspondence between IDs and system name for all the systems
		/// </summary>
		RebuildBackupListStarted=28,
		/// <summary>
		/// Users admin. ended the proccess to regenerate the correspondence between IDs and system name for all the systems
		/// </summary>
		RebuildBackupListEnded=29,

		/// <summary>
		/// Set card version.
		/// </summary>
		SetCardVersion=30,

		// Names the conversions use.
		CLIQLocalOperation = 31,
		CardAppLogInLogOut = 32,
		CardCreation = 33,
		CardDeletion = 34,
		CardReplacing = 35,
		InstallationCreation = CreateInstallation,
		InstallationDeletion = 37,
		InstallationImport = 38,
		InstallationReplacing = 39,
		InstallationReplacingPartial = 40,
		InstallationSharingApproval = 41,
		InstallationSharingRequest = 42,
		InstallationSharingStop = 43,
		LocalBackupCreation = 44,
		LocalBackupExportation = 45,
		LocalBackupRestoration = 46,
		LocalBackupRollback = 47,
		LocalPDAudit = 48,
		LogIn = Login,
		NotUsed = None,
		PdSetBattery = 51,
		PdSetNotes = 52,
		RemoteFirmwareUpdate = 53,
		RemoteOperation = 54,
		RemotePDAudit = 55,
		RemoteSecurityKeysUpdate = 56,
		UserCreation = CreateUser,
		UserDeletion = DeleteUser,
		UserMasterCardReplacing = 59,
		UserWebAppLogInLogOut = 60
	}
}
