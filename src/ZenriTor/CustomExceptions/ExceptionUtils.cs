/*
 * Turns a backup or restore error code into display text through a single switch that reads one
 * property of StringGroup_Backups for each known number. The static import brings the StringGroups
 * members into scope, which is why StringGroup_Backups appears unqualified in every case. The
 * class holds no state and needs no setup, so GetExceptionMessage can be called at any time by any
 * caller holding an integer code. Codes 1 to 64 plus 103 are laid out as backup failures, and the
 * remaining codes up to 113 as restore failures, with gaps that end in the unknown-error text.
 */
using static Strings.StringHelper.StringGroups;
using ZenriTor.Types;

namespace ZenriTor.CustomExceptions
{
    /// <summary>
    /// Maps the numeric error codes of backup and restore operations to localized messages from the
    /// backup string group. The codes are stored or passed as plain integers, so existing numbers
    /// must never be renumbered.
    /// </summary>
    public static class ExceptionUtils
    {
        /// <summary>
        /// Returns the message for errorCode. Zero means success and gets the no-error text. Any
        /// code without a case, including negatives, 104, 110 and anything above 113, falls to the
        /// generic unknown-error message rather than throwing.
        /// </summary>
        public static string GetExceptionMessage(int errorCode)
        {
            // Every case ends in return, so C# needs no break and no case can run into the next
            // one. With constant integer labels, the order of the cases has no effect on which
            // message is picked, only on how the list reads.
            switch (errorCode)
            {
                // Code 0 is the only success value. Every other code names a failure.
                case 0:
                    // A caller can pass a success result through here too and get display text,
                    // without having to treat zero as a special case.
                    return StringGroup_Backups.General_NoError;

                // BACKUP
                case 1:
                    // Code 1 returns the same property as the default branch, so the text alone
                    // cannot tell an explicit code 1 from an unmapped code such as 104. A caller
                    // that needs to tell them apart must keep the number as well.
                    return StringGroup_Backups.UnknownError;
                case 2:
                    // Codes 2 to 8 cover audit saving, a status update and single records. Codes
                    // 3, 4, 7 and 8 return NotFound texts rather than Error texts.
                    return StringGroup_Backups.SaveAudit_Error;
                case 3:
                    return StringGroup_Backups.Entities_AACompanyNotFound;
                case 4:
                    return StringGroup_Backups.Entities_System_NotFound;
                case 5:
                    return StringGroup_Backups.Entities_GettingInstallation_Error;
                case 6:
                    return StringGroup_Backups.UpdatingStatusBackupRequest_Error;
                case 7:
                    return StringGroup_Backups.Entities_MechanicalPosition_NotFound;
                case 8:
                    return StringGroup_Backups.Entities_SystemCounters_NotFound;
                case 9:
                    // Codes 9 to 13 return the Selecting texts and 14 to 18 the Getting texts for
                    // the same entity kinds in the same order: key groups, electronic keys,
                    // cylinders, key accesses and CKeys. The related pair for a kind is therefore
                    // five apart, for example 11 and 16 for cylinders. Code 19, for the customer,
                    // has no Selecting partner.
                    return StringGroup_Backups.Entities_SelectingKeyGroups_Error;
                case 10:
                    return StringGroup_Backups.Entities_SelectingElectronicKeys_Error;
                case 11:
                    return StringGroup_Backups.Entities_SelectingCylinders_Error;
                case 12:
                    return StringGroup_Backups.Entities_SelectingKeyAccesses_Error;
                case 13:
                    return StringGroup_Backups.Entities_SelectingCKeys_Error;
                case 14:
                    return StringGroup_Backups.Entities_GettingKeyGroup_Error;
                case 15:
                    return StringGroup_Backups.Entities_GettingElectronicKey_Error;
                case 16:
                    return StringGroup_Backups.Entities_GettingCylinder_Error;
                case 17:
                    return StringGroup_Backups.Entities_GettingKeyAccess_Error;
                case 18:
                    return StringGroup_Backups.Entities_GettingCKey_Error;
                case 19:
                    return StringGroup_Backups.Entities_GettingCustomer_Error;
                case 20:
                    // Codes 20 to 24 return the OutOfRange texts, but in a different order from
                    // the block above: 23 is the Ckey text and 24 the KeyAccess text. The
                    // five-apart pattern does not carry on into this block.
                    return StringGroup_Backups.Entities_KeyGroup_OutOfRange;
                case 21:
                    return StringGroup_Backups.Entities_ElectronicKey_OutOfRange;
                case 22:
                    return StringGroup_Backups.Entities_Cylinder_OutOfRange;
                case 23:
                    return StringGroup_Backups.Entities_Ckey_OutOfRange;
                case 24:
                    return StringGroup_Backups.Entities_KeyAccess_OutOfRange;
                case 25:
                    // Codes 25 to 28 and 29 to 32 pair up four apart for the per-system
                    // downloader, bootloader, firmware and electronic product texts. An OutOfRange
                    // code plus 4 gives the matching Getting code, for example 26 and 30 for
                    // bootloaders.
                    return StringGroup_Backups.Entities_DownloaderBySystem_OutOfRange;
                case 26:
                    return StringGroup_Backups.Entities_BootloaderBySystem_OutOfRange;
                case 27:
                    return StringGroup_Backups.Entities_FirmwareBySystem_OutOfRange;
                case 28:
                    return StringGroup_Backups.Entities_ElectronicProductBySystem_OutOfRange;
                case 29:
                    return StringGroup_Backups.Entities_GettingDownloaderBySystem;
                case 30:
                    return StringGroup_Backups.Entities_GettingBootloaderBySystem;
                case 31:
                    return StringGroup_Backups.Entities_GettingFirmwareBySystem;
                case 32:
                    return StringGroup_Backups.Entities_GettingElectronicProductBySystem;
                case 33:
                    return StringGroup_Backups.Entities_User_Notfound;
                case 34:
                    // Codes 34, 37 and later 79 are the only ones whose texts name the SecureDB
                    // store.
                    return StringGroup_Backups.Deleting_BackupRequest_SecureDB_Error;
                case 35:
                    return StringGroup_Backups.Entities_System_UpdateBackupInformation_NotUpdated;
                case 36:
                    return StringGroup_Backups.Entities_BackupInfo_CreatinigError;
                case 37:
                    return StringGroup_Backups.GetElectronicProductsBinaryData_SecureDB_Error;
                case 38:
                    return StringGroup_Backups.Entities_UserBySystem_OutOfRange;
                case 39:
                    return StringGroup_Backups.Entities_Reseller_OutOfRange;
                case 40:
                    return StringGroup_Backups.Entities_Reseller_NotFound;
                case 41:
                    return StringGroup_Backups.Entities_CLIQSecureSystemInfo_OutOfRange;
                case 42:
                    return StringGroup_Backups.Entities_GettingCLIQSecureSystemInfo_Error;
                case 43:
                    // Codes 43 to 47 return texts about the content and type of the backup file
                    // and whether it fits the target, not about one entity kind.
                    return StringGroup_Backups.MoreThanOneSystemInBackup_Error;
                case 44:
                    return StringGroup_Backups.BackupAACompanyCodeNotAllowed;
                case 45:
                    return StringGroup_Backups.BackupFileTypeNotAllowed;
                case 46:
                    return StringGroup_Backups.ProgramNoCompatibleWithTarge;
                case 47:
                    return StringGroup_Backups.SystemToRestoreIsNotCommingInTheBackup;
                case 48:
                    return StringGroup_Backups.Entities_Getting_NewIDSystem;
                case 49:
                    return StringGroup_Backups.Entities_System_NotCreated;
                case 50:
                    // Entities_UnknownSection is a separate property from UnknownError. Code 50
                    // therefore keeps its own text and does not collapse into the message shared
                    // by code 1 and the default branch.
                    return StringGroup_Backups.Entities_UnknownSection;
                case 51:
                    return StringGroup_Backups.BackupFileNotSavedInStorageManager;
                case 52:
                    return StringGroup_Backups.BackupFileNotSavedInDatabase;
                case 53:
                    return StringGroup_Backups.Entities_System_UpdateRestoreInformation_NotUpdated;
                case 54:
                    // Codes 54 to 61 form one contiguous block for the BackupStorageManager texts,
                    // covering info data, file existence, creation, name, reading, deletion, base
                    // location and hash checks. A new storage text would find no free number
                    // inside this block.
                    return StringGroup_Backups.BackupStorageManager_BackupInfoDataNotValid;
                case 55:
                    return StringGroup_Backups.BackupStorageManager_BackupFileAlreadyExists;
                case 56:
                    return StringGroup_Backups.BackupStorageManager_BackupFileCannotBeCreated;
                case 57:
                    return StringGroup_Backups.BackupStorageManager_BackupFilenameNotValid;
                case 58:
                    return StringGroup_Backups.BackupStorageManager_BackupFileCannotBeRead;
                case 59:
                    return StringGroup_Backups.BackupStorageManager_BackupFileCannotBeDeleted;
                case 60:
                    return StringGroup_Backups.BackupStorageManager_BaseLocationNotValid;
                case 61:
                    return StringGroup_Backups.BackupStorageManager_BackupFileHashNotValid;
                case 62:
                    return StringGroup_Backups.Entities_BackupInfo_NotFound;
                case 63:
                    // Codes 62 to 64 close the backup list, and 65 is the first restore code, so
                    // no free number lies between the two ranges.
                    return StringGroup_Backups.DeletingAutomaticBackups_Error;
                case 64:
                    return StringGroup_Backups.ClearSessionFlags_Error;
                // Code 103 is grouped with the backup codes even though its number falls inside
                // the restore range. Grouping here is only visual, since switch order does not
                // affect matching.
                case 103:
                    return StringGroup_Backups.Entities_SelectingElectronicProductsBySystem;




                // RESTORE
                case 65:
                    // Restore codes 65 to 68 and 70 to 74 return NotRestored texts for the
                    // customer, counters, positions and the entity kinds. Number 69 is handled
                    // further down with the downloader text.
                    return StringGroup_Backups.Entities_Customer_NotRestored;
                case 66:
                    return StringGroup_Backups.Entities_SystemCounters_NotRestored;
                case 67:
                    return StringGroup_Backups.Entities_MechanicalPosition_NotRestored;
                case 68:
                    return StringGroup_Backups.Entities_KeyGroup_NotRestored;
                case 70:
                    return StringGroup_Backups.Entities_ElectronicKey_NotRestored;
                case 71:
                    return StringGroup_Backups.Entities_Cylinder_NotRestored;
                case 72:
                    return StringGroup_Backups.Entities_KeyAccess_NotRestored;
                case 73:
                    return StringGroup_Backups.Entities_CKey_NotRestored;
                case 74:
                    return StringGroup_Backups.Entities_installation_NotRestored;
                // Code 69 is listed after 74 but matches independently. Adding a duplicate case
                // number here would not compile.
                case 69:
                    return StringGroup_Backups.Entities_Downloader_NotRestored;
                case 75:
                    return StringGroup_Backups.Entities_Firmware_NotRestored;
                case 76:
                    return StringGroup_Backups.Entities_User_NotRestored;
                case 77:
                    return StringGroup_Backups.Entities_ElectronicProduct_NotRestored;
                case 78:
                    return StringGroup_Backups.Entities_Reseller_NotRestored;
                case 79:
                    return StringGroup_Backups.RestoringElectronicProductsBinaryData_SecureDB_Error;
                case 80:
                    return StringGroup_Backups.Entities_SystemIDCard_OutOfRange;
                case 81:
                    return StringGroup_Backups.Entities_GettingSystemIDCardInfo_Error;
                case 82:
                    // Codes 82 to 88, 90 and 96 return RestoreSystem Delete texts, while 89 and 91
                    // to 95 return rollback texts. The two kinds are interleaved by number, so a
                    // code's kind has to be read from its case, not inferred from a range.
                    return StringGroup_Backups.RestoreSystem_DeleteCustomer;
                case 83:
                    return StringGroup_Backups.RestoreSystem_DeleteSystem;
                case 84:
                    return StringGroup_Backups.RestoreSystem_DeleteMechanicalPositions;
                case 85:
                    return StringGroup_Backups.RestoreSystem_DeleteKeyGroups;
                case 86:
                    return StringGroup_Backups.RestoreSystem_DeleteElectronicKeys;
                case 87:
                    return StringGroup_Backups.RestoreSystem_DeleteKeyAccesses;
                case 88:
                    return StringGroup_Backups.RestoreSystem_DeleteCylinders;
                case 89:
                    return StringGroup_Backups.RestoreSystem_RollBackSystemError;
                case 90:
                    return StringGroup_Backups.RestoreSystem_DeleteExistingSystem;
                case 91:
                    return StringGroup_Backups.RestoreSystem_RollBackFirmwaresError;
                case 92:
                    return StringGroup_Backups.RestoreSystem_RollBackDownloadersError;
                case 93:
                    return StringGroup_Backups.RestoreSystem_RollBackElectronicProductsError;
                case 94:
                    return StringGroup_Backups.RestoreSystem_RollBackElectronicProductsBinaryDataError;
                case 95:
                    return StringGroup_Backups.RestoreSystem_RollBackUsers;
                case 96:
                    return StringGroup_Backups.RestoreSystem_DeleteReseller;
                case 97:
                    return StringGroup_Backups.RestoreSytem_DifferentSystemInTheFileThanTheSelectedOne;
                case 98:
                    return StringGroup_Backups.RestoreSytem_CheckingIsSystemExistInDB;
                case 99:
                    // Codes 99, 100 and 102 return the texts that name the secure server, and 101
                    // sits between them with the system ID card restore text. Codes 80 and 81 are
                    // the other system ID card codes.
                    return StringGroup_Backups.RestoreSystem_RestoringSystemInSecureServer;
                case 100:
                    return StringGroup_Backups.RestoreSystem_UpdateContextDataRestoreRequestInSecureServer;
                case 101:
                    return StringGroup_Backups.Entities_RestoringSystemIDCardInfo_Error;
                case 102:
                    return StringGroup_Backups.RestoreSystem_RollbackSystemInSecureServer;
                // Code 113 sits among the remote PD codes but reports a canceled restore request.
                // A new code must check the whole switch for reuse, not just the neighbouring
                // numbers.
                case 113:
                    return StringGroup_Backups.DeletingCanceledRestoreRequest_Error;
                case 105:
                    // Codes 105 to 109 cover remote PDs in the order selecting, range, restore,
                    // delete and getting. The numbers just before and after this block have no
                    // case of their own.
                    return StringGroup_Backups.Entities_SelectingRemotePDs_Error;
                case 106:
                    return StringGroup_Backups.Entities_RemotePD_OutOfRange;
                case 107:
                    return StringGroup_Backups.Entities_RemotePD_NotRestored;
                case 108:
                    return StringGroup_Backups.RestoreSystem_DeleteRemotePD;
                case 109:
                    return StringGroup_Backups.Entities_GettingRemotePD_Error;
                case 111:
                    // Codes 111 and 112 are the restore-side bootloader texts, matching the
                    // backup-side codes 26 and 30. Unlike firmware (75, 91) and downloader (69,
                    // 92), these two sit at the end of the numbering.
                    return StringGroup_Backups.Entities_Bootloader_NotRestored;
                case 112:
                    return StringGroup_Backups.RestoreSystem_RollBackBootloadersError;

                // Unmapped codes still produce a readable message, so the caller always gets a
                // non-exception string.
                default:
                    return StringGroup_Backups.UnknownError;
            }
        }
    }
}
