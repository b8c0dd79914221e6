namespace OnlineSOs.Constants
{
	/// <summary>
	/// Class that defines what commands are short authenticated by the server. If one command is short authenticated means that the token key can be disconnected
	/// after the first message in the command and the server can authenticate the token key.
	/// </summary>
	public static class SecureServerShortAuthenticationConstants
	{
		/// <summary>
		/// Short authentication for Create System command.
		/// </summary>
		public const bool ShortAuthEnabled_CreateSystem = true;

		/// <summary>
		/// Short authentication for Import system command.
		/// </summary>
		public const bool ShortAuthEnabled_ImportSystems = true;
		/// <summary>
		/// Short authentication for Delete AA Key command.
		/// </summary>
		public const bool ShortAuthEnabled_DeleteAAKey = true;

		/// <summary>
		/// Short authentication for Delete R Key command.
		/// </summary>
		public const bool ShortAuthEnabled_DeleteRKey = true;

		/// <summary>
		/// Short authentication for Generate New PIN Code Batch command.
		/// </summary>
		public const bool ShortAuthEnabled_GenerateNewPINCodeBatch = true;

		/// <summary>
		/// Short authentication for OpenSystemByIDCard command.
		/// </summary>
		public const bool ShortAuthEnabled_OpenSystemByIDCard = true;
		
		/// <summary>
		/// Short authentication for create downloader command.
		/// </summary>
		public const bool ShortAuthEnabled_CreateDownloader = true;

		/// <summary>
		/// Short authentication for create bootloader command.
		/// </summary>
		public const bool ShortAuthEnabled_CreateBootloader = true;

		/// <summary>
		/// Short authnetication for create firmware command.
		/// </summary>
		public const bool ShortAuthEnabled_CreateFirmware = true;
		
		/// <summary>
		/// Short authnetication for delete downloader command.
		/// </summary>
		public const bool ShortAuthEnabled_DeleteDownloader = true;

		/// <summary>
		/// Short authnetication for delete bootloader command.
		/// </summary>
		public const bool ShortAuthEnabled_DeleteBootloader = true;
		/// <summary>
		/// Short authnetication for delete firmware command.
		/// </summary>
		public const bool ShortAuthEnabled_DeleteFirmware = true;

		/// <summary>
		/// Short authentication for the Program AA Key command. When enabled, the token key can be
		/// disconnected after the first message.
		/// </summary>
		public const bool ShortAuthEnabled_ProgramAAKey = true;

		/// <summary>
		/// Short authentication for the Program R Key command, set the same way as for the AA key.
		/// </summary>
		public const bool ShortAuthEnabled_ProgramRKey = true;

		/// <summary>
		/// Short authentication for Get PIN PUK command
		/// </summary>
		public const bool ShortAuthEnabled_GetPINPUK = true;
		/// <summary>
		/// Short authentication for List PIN PUK command
		/// </summary>
		public const bool ShortAuthEnabled_ListPINPUK = true;

		/// <summary>
		/// Short authentication for Delete Publishing Request command
		/// </summary>
		public const bool ShortAuthEnabled_DeletePublishingRequest = true;

		/// <summary>
		/// Short authentication for Program electronic key command
		/// </summary>
		public const bool ShortAuthEnabled_ProgramElectronicKey = true;

		/// <summary>
		/// Short authentication for Program cylinder side command
		/// </summary>
		public const bool ShortAuthEnabled_ProgramCylinderSide = true;

		/// <summary>
		/// Short authentication for Program C Key command
		/// </summary>
		public const bool ShortAuthEnabled_ProgramCKey = true;

		#region PIN authentication

		/// <summary>
		/// PIN code authentication for AuthenticatePinCode command
		/// </summary>
		public const bool PINCodeAuthEnabled_AuthenticatePinCode = true;
		#endregion PIN authentication

		/// <summary>
		/// Short authentication for CreateMasterCKey command
		/// </summary>
		public const bool ShortAuthEnabled_CreateMasterCKey = true;

		/// <summary>
		/// Short authentication for delete backup request command
		/// </summary>
		public const bool ShortAuthEnabled_DeleteBackupRequest = true;

		/// <summary>
		/// Short authentication for program replacement key for paper keys command
		/// </summary>
		public const bool ShortAuthEnabled_ProgramReplacementKeyForPaperKeys = false;

		/// <summary>
		/// Short authentication for program replacement key command
		/// </summary>
		public const bool ShortAuthEnabled_ProgramReplacementKey = true;
		/// <summary>
		/// Short authentication for program remote PD command
		/// </summary>
		public const bool ShortAuthEnabled_ProgramRemotePD = true;

		/// <summary>
		/// Short authentication for LockchartOperations command
		/// </summary>
		public const bool ShortAuthEnabled_LockchartOperations = true;

		/// <summary>
		/// Short authentication for OpenSystem command.
		/// </summary>
		public const bool ShortAuthEnabled_OpenSystem = true;
		/// <summary>
		/// Short authentication for create electronic product command.
		/// </summary>
		public const bool ShortAuthEnabled_CreateElectronicProduct = true;
		/// <summary>
		/// Short authentication for delete electronic product command.
		/// </summary>
		public const bool ShortAuthEnabled_DeleteElectronicProduct = true;

		/// <summary>
		/// Short authentication for DeleteSystem command
		/// </summary>
		public const bool ShortAuthEnabled_DeleteSystem = true;

		/// <summary>
		/// Short authentication for GetAuditEventsRange command
		/// </summary>
		public const bool ShortAuthEnabled_GetAuditEventsRange = true;

		/// <summary>
		/// Pin code authentication.
		/// </summary>
		public const bool ShortAuthEnabled_AuthenticatePinCode = true;

		/// <summary>
		/// Short authentication for TransferSystemsToReseller command
		/// </summary>
		public const bool ShortAuthEnabled_TransferSystemsToReseller = true;

		/// <summary>
		/// Short authentication for Wipe element command.
		/// </summary>
		public const bool ShortAuthEnabled_WipeElement = true;

		/// <summary>
		/// Short authentication for request manual backup command.
		/// </summary>
		public const bool ShortAuthEnabled_RequestManualBackup = true;

		/// <summary>
		/// Short authentication for request restore backup command.
		/// </summary>
		public const bool ShortAuthEnabled_RequestRestoreBackup = true;

		/// <summary>
		/// Short authentication for export electronic products command.
		/// </summary>
		public const bool ShortAuthEnabled_ExportElectronicProduct = true;

		/// <summary>
		/// Short authentication for import electronic products command.
		/// </summary>
		public const bool ShortAuthEnabled_ImportElectronicProduct = true;

		/// <summary>
		/// Short authentication for GetSIQFileContent command
		/// </summary>
		public const bool ShortAuthEnabled_GetSIQFileContent = true;

		/// <summary>
		/// Short authentication for ExecuteProtectedCommand command
		/// </summary>
		public const bool ShortAuthEnabled_ExecuteProtectedCommand = true;
	}
}
