/*
 * Holds error codes as int constants grouped by the operation that failed. The 114 constants use
 * every value from 0 through 113 exactly once, but not in declaration order, so a group's numbers
 * can be scattered and a code's group cannot be read from its value. The next unused value is 114.
 */
namespace ZenriTor.CustomExceptions
{
    /// <summary>
    /// This class manages global constants which are the code errors for
    /// this pakage.  It is just an error code by type of error not by each different error.
    /// All the codes defined in the get / set section are the exception codes.
    /// </summary>
	public static class ErrorCodes
    {
        #region Constants

        /// <summary>
        /// 0 and 1 cover no error and an unclassified one; the four codes after them, 6, 63, 64 and
        /// 113, lie far apart in value.
        /// </summary>
        public const int General_NoError = 0;
        public const int UnknownError = 1;
        public const int UpdatingStatusBackupRequest_Error = 6;
        public const int DeletingAutomaticBackups_Error = 63;
        public const int ClearSessionFlags_Error = 64;
        public const int DeletingCanceledRestoreRequest_Error = 113;

        public const int SaveAudit_Error = 2;

        public const int Deleting_BackupRequest_SecureDB_Error = 34;

        public const int GetElectronicProductsBinaryData_SecureDB_Error = 37;

        // Restore errors
        public const int RestoringElectronicProductsBinaryData_SecureDB_Error = 79;

        // System errors
        public const int Entities_CLIQSecureSystemInfo_OutOfRange = 41;
        /// <summary>
        /// The codes in this group run 41, 42, 81, 101 and 104.
        /// </summary>
        public const int Entities_GettingCLIQSecureSystemInfo_Error = 42;
        public const int Entities_GettingSystemIDCardInfo_Error = 81;
        public const int Entities_RestoringSystemIDCardInfo_Error = 101;
        public const int Entities_RestoringCLIQSecureSystemData_Error = 104;

        /// <summary>
        /// Not-found and selection failures take 3 to 13, skipping 6, which is
        /// UpdatingStatusBackupRequest_Error above.
        /// </summary>
        public const int Entities_AACompanyNotFound = 3;
        public const int Entities_System_NotFound = 4;
        public const int Entities_GettingInstallation_Error = 5;
        public const int Entities_MechanicalPosition_NotFound = 7;
        public const int Entities_SystemCounters_NotFound = 8;
        public const int Entities_SelectingKeyGroups_Error = 9;
        public const int Entities_SelectingElectronicKeys_Error = 10;
        public const int Entities_SelectingCylinders_Error = 11;
        public const int Entities_SelectingKeyAccesses_Error = 12;
        public const int Entities_SelectingCKeys_Error = 13;

        /// <summary>
        /// Listed near the selection codes 9 to 13, but its value is 105.
        /// </summary>
        public const int Entities_SelectingRemotePDs_Error = 105;

        // Entity getting errors
        public const int Entities_GettingKeyGroup_Error = 14;
        /// <summary>
        /// Together with the line above, these take 14 to 19, one per entity kind.
        /// </summary>
        public const int Entities_GettingElectronicKey_Error = 15;
        public const int Entities_GettingCylinder_Error = 16;
        public const int Entities_GettingKeyAccess_Error = 17;
        public const int Entities_GettingCKey_Error = 18;
        public const int Entities_GettingCustomer_Error = 19;

        /// <summary>
        /// Out-of-range codes 20 to 24 cover the same five kinds as 14 to 18, in a different order.
        /// </summary>
        public const int Entities_KeyGroup_OutOfRange = 20;
        public const int Entities_ElectronicKey_OutOfRange = 21;
        public const int Entities_Cylinder_OutOfRange = 22;
        public const int Entities_Ckey_OutOfRange = 23;
        public const int Entities_KeyAccess_OutOfRange = 24;

        /// <summary>
        /// 25 to 28 and 29 to 32 pair per-system out-of-range and getting codes for the same four
        /// kinds, in the same order.
        /// </summary>
        public const int Entities_DownloaderBySystem_OutOfRange = 25;
        public const int Entities_BootloaderBySystem_OutOfRange = 26;
        public const int Entities_FirmwareBySystem_OutOfRange = 27;
        public const int Entities_ElectronicProductBySystem_OutOfRange = 28;

        public const int Entities_GettingDownloaderBySystem = 29;
        public const int Entities_GettingBootloaderBySystem = 30;
        public const int Entities_GettingFirmwareBySystem = 31;
        public const int Entities_GettingElectronicProductBySystem = 32;

        public const int Entities_User_Notfound = 33;

        public const int Entities_System_UpdateBackupInformation_NotUpdated = 35;
        public const int Entities_BackupInfo_CreatinigError = 36;

        /// <summary>
        /// These take 38 to 40; the gaps 34 and 37 are SecureDB codes listed higher up.
        /// </summary>
        public const int Entities_UserBySystem_OutOfRange = 38;
        public const int Entities_Reseller_OutOfRange = 39;
        public const int Entities_Reseller_NotFound = 40;

        /// <summary>
        /// Per-system selection and getting codes placed apart from their groups: 103 and 110.
        /// </summary>
        public const int Entities_SelectingElectronicProductsBySystem = 103;
        public const int Entities_GettingUserBySystem = 110;

        /// <summary>
        /// Restore validation and restore steps run 43 to 53 in order; the not-restored codes that
        /// follow start at 62 and 65.
        /// </summary>
        public const int MoreThanOneSystemInBackup_Error = 43;
        public const int BackupAACompanyCodeNotAllowed = 44;
        public const int BackupFileTypeNotAllowed = 45;
        public const int ProgramNoCompatibleWithTarge = 46;
        public const int SystemToRestoreIsNotCommingInTheBackup = 47;
        public const int Entities_Getting_NewIDSystem = 48;
        public const int Entities_System_NotCreated = 49;
        public const int Entities_UnknownSection = 50;
        public const int BackupFileNotSavedInStorageManager = 51;
        public const int BackupFileNotSavedInDatabase = 52;
        public const int Entities_System_UpdateRestoreInformation_NotUpdated = 53;
        public const int Entities_BackupInfo_NotFound = 62;
        public const int Entities_Customer_NotRestored = 65;
        public const int Entities_SystemCounters_NotRestored = 66;
        public const int Entities_MechanicalPosition_NotRestored = 67;
        public const int Entities_KeyGroup_NotRestored = 68;
        public const int Entities_ElectronicKey_NotRestored = 70;
        public const int Entities_Cylinder_NotRestored = 71;
        public const int Entities_KeyAccess_NotRestored = 72;
        public const int Entities_CKey_NotRestored = 73;
        public const int Entities_installation_NotRestored = 74;
        /// <summary>
        /// 69, listed between 74 and 75.
        /// </summary>
        public const int Entities_Downloader_NotRestored = 69;
        public const int Entities_Firmware_NotRestored = 75;
        public const int Entities_User_NotRestored = 76;
        public const int Entities_ElectronicProduct_NotRestored = 77;
        public const int Entities_Reseller_NotRestored = 78;

        public const int Entities_SystemIDCard_OutOfRange = 80;

        public const int Entities_RemotePD_OutOfRange = 106;
        public const int Entities_RemotePD_NotRestored = 107;

        public const int Entities_GettingRemotePD_Error = 109;

        public const int Entities_Bootloader_NotRestored = 111;

        /// <summary>
        /// Storage manager failures take the contiguous block 54 to 61.
        /// </summary>
        public const int BackupStorageManager_BackupInfoDataNotValid = 54;
        public const int BackupStorageManager_BackupFileAlreadyExists = 55;
        public const int BackupStorageManager_BackupFileCannotBeCreated = 56;
        public const int BackupStorageManager_BackupFilenameNotValid = 57;
        public const int BackupStorageManager_BackupFileCannotBeRead = 58;
        public const int BackupStorageManager_BackupFileCannotBeDeleted = 59;
        public const int BackupStorageManager_BaseLocationNotValid = 60;
        public const int BackupStorageManager_BackupFileHashNotValid = 61;

        /// <summary>
        /// Delete and rollback steps of a restore take 82 to 96, with 108 inserted after 88.
        /// </summary>
        public const int RestoreSystem_DeleteCustomer = 82;
        public const int RestoreSystem_DeleteSystem = 83;
        public const int RestoreSystem_DeleteMechanicalPositions = 84;
        public const int RestoreSystem_DeleteKeyGroups = 85;
        public const int RestoreSystem_DeleteElectronicKeys = 86;
        public const int RestoreSystem_DeleteKeyAccesses = 87;
        public const int RestoreSystem_DeleteCylinders = 88;
        public const int RestoreSystem_DeleteRemotePD = 108;
        public const int RestoreSystem_RollBackSystemError = 89;
        public const int RestoreSystem_DeleteExistingSystem = 90;
        public const int RestoreSystem_RollBackFirmwaresError = 91;
        public const int RestoreSystem_RollBackDownloadersError = 92;
        public const int RestoreSystem_RollBackElectronicProductsError = 93;
        public const int RestoreSystem_RollBackElectronicProductsBinaryDataError = 94;
        public const int RestoreSystem_RollBackUsers = 95;
        public const int RestoreSystem_DeleteReseller = 96;

        /// <summary>
        /// 97 to 100, then 102 and 112; 101 is Entities_RestoringSystemIDCardInfo_Error.
        /// </summary>
        public const int RestoreSytem_DifferentSystemInTheFileThanTheSelectedOne = 97;
        public const int RestoreSytem_CheckingIsSystemExistInDB = 98;
        public const int RestoreSystem_RestoringSystemInSecureServer = 99;
        public const int RestoreSystem_UpdateContextDataRestoreRequestInSecureServer = 100;
        public const int RestoreSystem_RollbackSystemInSecureServer = 102;
        public const int RestoreSystem_RollBackBootloadersError = 112;
        #endregion
    }
}
