/*
 * Caches the ordinal position of each electronic-product column, so row readers can pull values by
 * index instead of by name. A caller passes a retriever to one of two GenerateFieldIndexes
 * overloads, one per retriever interface. That overload asks the retriever for every column name
 * and stores each answer in the matching public int field. Every field starts at -1, and
 * IsInitialized tests only ID against that sentinel. The overloads share these fields and make the
 * same lookups with the same names, so whichever interface was used last decides the stored
 * positions.
 */
using System;
using Interfaces.DataAccess;

namespace DBFieldIndexers
{
	public class ElectronicProductsFieldIndexer : IDBFieldIndexer, DatabaseManager.Interfaces.IDatabaseFieldIndexer
	{
		/// <summary>
		/// Holds the column name used by both overloads for Features_PairingMode. Keeping it in one
		/// constant means both lookups always ask for the same name. Changing it changes both paths
		/// together, unlike the literal strings used for every other column.
		/// </summary>
		private const string PairingMode = "Features_PairingMode";

		/// <summary>
		/// Each public int holds a column position, not a column value. Every field starts at -1 so
		/// code can tell a never-resolved field from a real position, and stays -1 until a
		/// GenerateFieldIndexes overload assigns it. Readers are expected to use these numbers as
		/// ordinals into the current row.
		/// </summary>
		public int ID = -1;
		public int IDInstallation = -1;
		public int Name = -1;
		public int Number = -1;
		public int Version = -1;
		public int ASICType = -1;
		public int ElectronicProductType = -1;
		public int Notes = -1;
		public int BoardNumber = -1;
		public int BoardVersion = -1;
		public int BoardVersionChecked = -1;
		public int IDFirmware = -1;
		public int IDDownloader = -1;
		public int IDBootloader = -1;
		public int Deleted = -1;
		public int Active = -1;
		public int Assigned = -1;
		/// <summary>
		/// These three fields keep the longer CreationInformation_ prefix, but both overloads look
		/// them up under the shorter CreationInfo_ column names. Renaming a field therefore does
		/// not change which column is read.
		/// </summary>
		public int CreationInformation_Mode = -1;
		public int CreationInformation_Username = -1;
		public int CreationInformation_DateTime = -1;
		public int Features_Quartz = -1;
		public int Features_ScheduleOverMidNight = -1;
		public int Features_QtyTimeWindows = -1;
		/// <summary>
		/// The six list-size columns are kept as six separate fields with numbered names rather
		/// than an array. Each one is looked up under its own literal name in both overloads.
		/// </summary>
		public int CLIQListSizes1 = -1;
		public int CLIQListSizes2 = -1;
		public int CLIQListSizes3 = -1;
		public int CLIQListSizes4 = -1;
		public int CLIQListSizes5 = -1;
		public int CLIQListSizes6 = -1;
		public int Features_ComponentAssembled = -1;
		public int Features_RemotePDOptionsType = -1;
		public int Features_HandleAlternativePDFCodes = -1;
		public int Features_HandleLogicalGroups = -1;
		public int Features_HandleExpirationRights = -1;
		public int Features_KeyHardTry = -1;
		public int Features_LoadBigCapTo2_7v = -1;
		public int Features_WriteToFlashAfterBigCapLoading = -1;
		public int Features_GoodIndicationDelay = -1;
		public int Features_BadIndicationDelay = -1;
		public int Features_HandleSysLog = -1;
		public int Features_SysLogLevel = -1;
		public int Features_SysLogExpirationTime = -1;
		public int Features_SupportSequenceLock = -1;
		public int Features_SupportCLIQGO = -1;
        public int Features_MotorDriver = -1;
        public int Features_MotorDriverOptions = -1;
        public int Features_MotorHardTry = -1;
        public int Features_MotorDirection = -1;
        public int Features_SupportDelayLockOptions = -1;
        public int Features_ShutdownTimeOut = -1;
		public int Features_AuditTrailUsePermited = -1;
		public int Features_NATIndexActivated = -1;
		public int Features_AuditRepeatTime = -1;
		public int Features_RecordingInAuditTrailActivated = -1;
		public int Features_BuzzerActivated = -1;
		public int Features_LEDOperationActivated = -1;
		public int Features_AutomaticDSTAdjustment = -1;
		public int Features_CloseEventRecordingInAuditTrail = -1;
		public int Features_SysLogTime = -1;
		public int Features_BatteryNoLoadIsDriven = -1;
		public int Features_BatteryDrivingLoad = -1;
		public int Features_CircularNormalAuditTrail = -1;
		public int Features_SequenceLockKeyGroup = -1;
		public int Features_ElectricalClosing = -1;
		public int Features_LockSaunaSchedule = -1;
		public int Features_SequenceLock = -1;
		public int Features_DelayLockTime = -1;
		public int Features_VerboseNAT = -1;
		public int Features_ExternalMemory = -1;
		public int Features_ForCLIQConnectKeys = -1;
		public int Features_RequireOnlineOpen = -1;
		public int Features_OnlineOpenOverrideCredentials = -1;
		public int RecordVersion = -1;
        public int Guid = -1;
        public int Features_UseShortTimeSequenceLock = -1;
        public int Features_KeyTimeResetAtEveryPOR = -1;
        public int Features_PairingMode = -1;

        /// <summary>
        /// Tests only ID, so it turns true as soon as the retriever returns a value other than -1
        /// for "ID". For example, if ID resolves to 0 but Features_Quartz resolves to -1, the
        /// object still reports initialized. Callers that rely on another column cannot use this
        /// flag to confirm that column resolved.
        /// </summary>
        public bool IsInitialized => ID != -1;

        /// <summary>
        /// Fills every position from the first retriever interface, one GetFieldIndex call per
        /// field. Each assignment overwrites its field with whatever the retriever returns,
        /// including -1 if that is its answer. Calling the method again with another retriever
        /// therefore replaces every stored position rather than merging with earlier values.
        /// Nothing here checks results, so callers must inspect IsInitialized or individual fields
        /// themselves.
        /// </summary>
        public void GenerateFieldIndexes(Interfaces.DataAccess.IDBFieldIndexRetriever data)
		{
			// The installation and record keys are fetched first. IsInitialized depends on the ID
			// assignment made here.
			IDInstallation = data.GetFieldIndex("IDInstallation");
			ID             = data.GetFieldIndex("ID");

			IDFirmware   = data.GetFieldIndex("IDFirmware");
			IDDownloader = data.GetFieldIndex("IDDownloader");
			IDBootloader = data.GetFieldIndex("IDBootloader");

			ASICType             = data.GetFieldIndex("ASICType");
			ElectronicProductType = data.GetFieldIndex("ElectronicProductType");
			Name            = data.GetFieldIndex("Name");
			Number          = data.GetFieldIndex("Number");
			Version         = data.GetFieldIndex("Version");
			ASICType        = data.GetFieldIndex("ASICType");
			ElectronicProductType = data.GetFieldIndex("ElectronicProductType");
			Notes           = data.GetFieldIndex("Notes");
			BoardNumber               = data.GetFieldIndex("BoardNumber");
			BoardVersion              = data.GetFieldIndex("BoardVersion");
			BoardVersionChecked       = data.GetFieldIndex("BoardVersionChecked");
			Deleted                   = data.GetFieldIndex("Deleted");
			Active                    = data.GetFieldIndex("Active");
			Assigned                  = data.GetFieldIndex("Assigned");
			// The lookup names use the CreationInfo_ prefix, not the CreationInformation_ prefix
			// of the fields receiving the values.
			CreationInformation_Mode = data.GetFieldIndex("CreationInfo_Mode");
			CreationInformation_Username = data.GetFieldIndex("CreationInfo_Username");
			CreationInformation_DateTime = data.GetFieldIndex("CreationInfo_DateTime");
			// From here on, the lookup string matches the field name for each assignment except
			// Features_PairingMode. Adding a feature column means adding a field set to -1, a line
			// here, and a matching line in the other overload.
			Features_Quartz = data.GetFieldIndex("Features_Quartz");
			Features_ScheduleOverMidNight = data.GetFieldIndex("Features_ScheduleOverMidNight"); 
			Features_QtyTimeWindows = data.GetFieldIndex("Features_QtyTimeWindows"); 
			CLIQListSizes1 = data.GetFieldIndex("CLIQListSizes1"); 
			CLIQListSizes2 = data.GetFieldIndex("CLIQListSizes2"); 
			CLIQListSizes3 = data.GetFieldIndex("CLIQListSizes3"); 
			CLIQListSizes4 = data.GetFieldIndex("CLIQListSizes4"); 
			CLIQListSizes5 = data.GetFieldIndex("CLIQListSizes5"); 
			CLIQListSizes6 = data.GetFieldIndex("CLIQListSizes6"); 
			Features_ComponentAssembled = data.GetFieldIndex("Features_ComponentAssembled"); 
			Features_RemotePDOptionsType = data.GetFieldIndex("Features_RemotePDOptionsType"); 
			Features_HandleAlternativePDFCodes = data.GetFieldIndex("Features_HandleAlternativePDFCodes"); 
			Features_HandleLogicalGroups = data.GetFieldIndex("Features_HandleLogicalGroups"); 
			Features_HandleExpirationRights = data.GetFieldIndex("Features_HandleExpirationRights"); 
			Features_KeyHardTry = data.GetFieldIndex("Features_KeyHardTry"); 
			Features_LoadBigCapTo2_7v = data.GetFieldIndex("Features_LoadBigCapTo2_7v"); 
			Features_WriteToFlashAfterBigCapLoading = data.GetFieldIndex("Features_WriteToFlashAfterBigCapLoading"); 
			Features_GoodIndicationDelay = data.GetFieldIndex("Features_GoodIndicationDelay"); 
			Features_BadIndicationDelay = data.GetFieldIndex("Features_BadIndicationDelay"); 
			Features_HandleSysLog = data.GetFieldIndex("Features_HandleSysLog"); 
			Features_SysLogLevel = data.GetFieldIndex("Features_SysLogLevel"); 
			Features_SysLogExpirationTime = data.GetFieldIndex("Features_SysLogExpirationTime");
			Features_SupportSequenceLock = data.GetFieldIndex("Features_SupportSequenceLock");
			Features_SupportCLIQGO = data.GetFieldIndex("Features_SupportCLIQGO");
            // Here the delay-lock lookup comes before the motor-driver lookups, while the field
            // declarations list the motor fields first. Each assignment targets its own field, so
            // the position in this list does not change which value a field receives.
            Features_SupportDelayLockOptions = data.GetFieldIndex("Features_SupportDelayLockOptions");
            Features_MotorDriver = data.GetFieldIndex("Features_MotorDriver");
            Features_MotorDriverOptions = data.GetFieldIndex("Features_MotorDriverOptions");
            Features_MotorHardTry = data.GetFieldIndex("Features_MotorHardTry");
            Features_MotorDirection = data.GetFieldIndex("Features_MotorDirection");
            Features_ShutdownTimeOut = data.GetFieldIndex("Features_ShutdownTimeOut");
			Features_AuditTrailUsePermited = data.GetFieldIndex("Features_AuditTrailUsePermited");
			Features_NATIndexActivated = data.GetFieldIndex("Features_NATIndexActivated");
			Features_AuditRepeatTime = data.GetFieldIndex("Features_AuditRepeatTime");
			Features_RecordingInAuditTrailActivated = data.GetFieldIndex("Features_RecordingInAuditTrailActivated");
			Features_BuzzerActivated = data.GetFieldIndex("Features_BuzzerActivated");
			Features_LEDOperationActivated = data.GetFieldIndex("Features_LEDOperationActivated");
			Features_AutomaticDSTAdjustment = data.GetFieldIndex("Features_AutomaticDSTAdjustment");
			Features_CloseEventRecordingInAuditTrail = data.GetFieldIndex("Features_CloseEventRecordingInAuditTrail");
			Features_SysLogTime = data.GetFieldIndex("Features_SysLogTime");
			Features_BatteryNoLoadIsDriven = data.GetFieldIndex("Features_BatteryNoLoadIsDriven");
			Features_BatteryDrivingLoad = data.GetFieldIndex("Features_BatteryDrivingLoad");
			Features_CircularNormalAuditTrail = data.GetFieldIndex("Features_CircularNormalAuditTrail");
			Features_SequenceLockKeyGroup = data.GetFieldIndex("Features_SequenceLockKeyGroup");
			Features_ElectricalClosing = data.GetFieldIndex("Features_ElectricalClosing");
			Features_LockSaunaSchedule = data.GetFieldIndex("Features_LockSaunaSchedule");
			Features_SequenceLock = data.GetFieldIndex("Features_SequenceLock");
			Features_DelayLockTime = data.GetFieldIndex("Features_DelayLockTime");
			Features_VerboseNAT = data.GetFieldIndex("Features_VerboseNAT");
			Features_ExternalMemory = data.GetFieldIndex("Features_ExternalMemory");
			Features_ForCLIQConnectKeys = data.GetFieldIndex("Features_ForCLIQConnectKeys");
			Features_RequireOnlineOpen = data.GetFieldIndex("Features_RequireOnlineOpen");
			Features_OnlineOpenOverrideCredentials = data.GetFieldIndex("Features_OnlineOpenOverrideCredentials");
			// RecordVersion and Guid sit between the feature columns in this list but are stored
			// in their own fields, just like the CLIQ list sizes.
			RecordVersion = data.GetFieldIndex("RecordVersion");
            Guid = data.GetFieldIndex("Guid");
            Features_UseShortTimeSequenceLock = data.GetFieldIndex("Features_UseShortTimeSequenceLock");
            Features_KeyTimeResetAtEveryPOR = data.GetFieldIndex("Features_KeyTimeResetAtEveryPOR");
            // Uses the PairingMode constant instead of a literal, so this lookup and its twin in
            // the other overload always ask for the same column name.
            Features_PairingMode = data.GetFieldIndex(PairingMode);
        }

        /// <summary>
        /// Performs the same lookups as the first overload, in the same order and with the same
        /// names, for the second retriever interface. The two methods are kept side by side rather
        /// than sharing code. Any column added, renamed or removed in one must be mirrored here.
        /// Otherwise the object reports different positions depending on which interface the caller
        /// happened to use.
        /// </summary>
        public void GenerateFieldIndexes(DatabaseManager.Interfaces.IDatabaseFieldIndexRetriever data)
        {
            IDInstallation = data.GetFieldIndex("IDInstallation");
            ID = data.GetFieldIndex("ID");

            IDFirmware = data.GetFieldIndex("IDFirmware");
            IDDownloader = data.GetFieldIndex("IDDownloader");
            IDBootloader = data.GetFieldIndex("IDBootloader");

            ASICType = data.GetFieldIndex("ASICType");
            ElectronicProductType = data.GetFieldIndex("ElectronicProductType");
            Name = data.GetFieldIndex("Name");
            Number = data.GetFieldIndex("Number");
            Version = data.GetFieldIndex("Version");
            ASICType = data.GetFieldIndex("ASICType");
            ElectronicProductType = data.GetFieldIndex("ElectronicProductType");
            Notes = data.GetFieldIndex("Notes");
            BoardNumber = data.GetFieldIndex("BoardNumber");
            BoardVersion = data.GetFieldIndex("BoardVersion");
            BoardVersionChecked = data.GetFieldIndex("BoardVersionChecked");
            Deleted = data.GetFieldIndex("Deleted");
            Active = data.GetFieldIndex("Active");
            Assigned = data.GetFieldIndex("Assigned");
            // As in the first overload, these fields are filled from the CreationInfo_ column
            // names.
            CreationInformation_Mode = data.GetFieldIndex("CreationInfo_Mode");
            CreationInformation_Username = data.GetFieldIndex("CreationInfo_Username");
            CreationInformation_DateTime = data.GetFieldIndex("CreationInfo_DateTime");
            Features_Quartz = data.GetFieldIndex("Features_Quartz");
            Features_ScheduleOverMidNight = data.GetFieldIndex("Features_ScheduleOverMidNight");
            Features_QtyTimeWindows = data.GetFieldIndex("Features_QtyTimeWindows");
            CLIQListSizes1 = data.GetFieldIndex("CLIQListSizes1");
            CLIQListSizes2 = data.GetFieldIndex("CLIQListSizes2");
            CLIQListSizes3 = data.GetFieldIndex("CLIQListSizes3");
            CLIQListSizes4 = data.GetFieldIndex("CLIQListSizes4");
            CLIQListSizes5 = data.GetFieldIndex("CLIQListSizes5");
            CLIQListSizes6 = data.GetFieldIndex("CLIQListSizes6");
            Features_ComponentAssembled = data.GetFieldIndex("Features_ComponentAssembled");
            Features_RemotePDOptionsType = data.GetFieldIndex("Features_RemotePDOptionsType");
            Features_HandleAlternativePDFCodes = data.GetFieldIndex("Features_HandleAlternativePDFCodes");
            Features_HandleLogicalGroups = data.GetFieldIndex("Features_HandleLogicalGroups");
            Features_HandleExpirationRights = data.GetFieldIndex("Features_HandleExpirationRights");
            Features_KeyHardTry = data.GetFieldIndex("Features_KeyHardTry");
            Features_LoadBigCapTo2_7v = data.GetFieldIndex("Features_LoadBigCapTo2_7v");
            Features_WriteToFlashAfterBigCapLoading = data.GetFieldIndex("Features_WriteToFlashAfterBigCapLoading");
            Features_GoodIndicationDelay = data.GetFieldIndex("Features_GoodIndicationDelay");
            Features_BadIndicationDelay = data.GetFieldIndex("Features_BadIndicationDelay");
            Features_HandleSysLog = data.GetFieldIndex("Features_HandleSysLog");
            Features_SysLogLevel = data.GetFieldIndex("Features_SysLogLevel");
            Features_SysLogExpirationTime = data.GetFieldIndex("Features_SysLogExpirationTime");
            Features_SupportSequenceLock = data.GetFieldIndex("Features_SupportSequenceLock");
            Features_SupportCLIQGO = data.GetFieldIndex("Features_SupportCLIQGO");
            Features_SupportDelayLockOptions = data.GetFieldIndex("Features_SupportDelayLockOptions");
            Features_MotorDriver = data.GetFieldIndex("Features_MotorDriver");
            Features_MotorDriverOptions = data.GetFieldIndex("Features_MotorDriverOptions");
            Features_MotorHardTry = data.GetFieldIndex("Features_MotorHardTry");
            Features_MotorDirection = data.GetFieldIndex("Features_MotorDirection");
            Features_ShutdownTimeOut = data.GetFieldIndex("Features_ShutdownTimeOut");
            Features_AuditTrailUsePermited = data.GetFieldIndex("Features_AuditTrailUsePermited");
            Features_NATIndexActivated = data.GetFieldIndex("Features_NATIndexActivated");
            Features_AuditRepeatTime = data.GetFieldIndex("Features_AuditRepeatTime");
            Features_RecordingInAuditTrailActivated = data.GetFieldIndex("Features_RecordingInAuditTrailActivated");
            Features_BuzzerActivated = data.GetFieldIndex("Features_BuzzerActivated");
            Features_LEDOperationActivated = data.GetFieldIndex("Features_LEDOperationActivated");
            Features_AutomaticDSTAdjustment = data.GetFieldIndex("Features_AutomaticDSTAdjustment");
            Features_CloseEventRecordingInAuditTrail = data.GetFieldIndex("Features_CloseEventRecordingInAuditTrail");
            Features_SysLogTime = data.GetFieldIndex("Features_SysLogTime");
            Features_BatteryNoLoadIsDriven = data.GetFieldIndex("Features_BatteryNoLoadIsDriven");
            Features_BatteryDrivingLoad = data.GetFieldIndex("Features_BatteryDrivingLoad");
            Features_CircularNormalAuditTrail = data.GetFieldIndex("Features_CircularNormalAuditTrail");
            Features_SequenceLockKeyGroup = data.GetFieldIndex("Features_SequenceLockKeyGroup");
            Features_ElectricalClosing = data.GetFieldIndex("Features_ElectricalClosing");
            Features_LockSaunaSchedule = data.GetFieldIndex("Features_LockSaunaSchedule");
            Features_SequenceLock = data.GetFieldIndex("Features_SequenceLock");
            Features_DelayLockTime = data.GetFieldIndex("Features_DelayLockTime");
            Features_VerboseNAT = data.GetFieldIndex("Features_VerboseNAT");
            Features_ExternalMemory = data.GetFieldIndex("Features_ExternalMemory");
            Features_ForCLIQConnectKeys = data.GetFieldIndex("Features_ForCLIQConnectKeys");
            Features_RequireOnlineOpen = data.GetFieldIndex("Features_RequireOnlineOpen");
            Features_OnlineOpenOverrideCredentials = data.GetFieldIndex("Features_OnlineOpenOverrideCredentials");
            RecordVersion = data.GetFieldIndex("RecordVersion");
            Guid = data.GetFieldIndex("Guid");
            Features_UseShortTimeSequenceLock = data.GetFieldIndex("Features_UseShortTimeSequenceLock");
            Features_KeyTimeResetAtEveryPOR = data.GetFieldIndex("Features_KeyTimeResetAtEveryPOR");
            // This path ends with the shared constant too, so both overloads resolve pairing mode
            // under one name.
            Features_PairingMode = data.GetFieldIndex(PairingMode);
        }
    }
}
