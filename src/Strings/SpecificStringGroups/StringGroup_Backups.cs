/*
 * Holds the text of the backup and restore messages and labels as string properties, one per
 * message, on a class derived from StringGroupBase. Each property reads and writes its own private
 * field. Every setter stores the new value and then calls the inherited Changed with the
 * property's name as a string literal. Each property carries a System.ComponentModel DefaultValue
 * attribute with English text, and the constructor passes this class's Type to the inherited
 * GetDefaultValues. The property name, exactly as written, is repeated in that literal, so the two
 * must be edited together.
 */
namespace Strings.SpecificStringGroups
{
    using System.ComponentModel;

    public class StringGroup_Backups : StringGroupBase
    {
        #region Properties

        /// <summary>
        /// Each private field backs exactly one public property below. That property is its only
        /// reader and writer in this class, and, as a reference field, it holds null until
        /// something assigns it.
        /// </summary>
        private string _general_NoError;

        /// <summary>
        /// Like _general_NoError, this entry is not tied to one entity kind or storage step, unlike
        /// the prefixed groups that follow.
        /// </summary>
        private string _unknownError;

        /// <summary>
        /// Fields without a prefix, from here down to the storage-manager group, cover the backup
        /// file and the backup or restore request as a whole, going by their property defaults.
        /// </summary>
        private string _backupAACompanyCodeNotAllowed;

        /// <summary>
        /// Field order in this region has no effect on behaviour, because each property names its
        /// backing field directly rather than by position.
        /// </summary>
        private string _clearSessionFlags_Error;

        private string _updatingStatusBackupRequest_Error;

        private string _deletingAutomaticBackups_Error;

        /// <summary>
        /// The pair of NotSaved fields separates a failure to record the backup's information from
        /// a failure to store the file itself, going by their defaults.
        /// </summary>
        private string _backupFileNotSavedInDatabase;

        private string _backupFileNotSavedInStorageManager;

        private string _backupFileTypeNotAllowed;

        private string _moreThanOneSystemInBackup_Error;

        /// <summary>
        /// The BackupStorageManager_ group covers the backup file store. Its entries are: the file
        /// already exists, the file cannot be created, deleted or read, the hash does not check,
        /// the file name is invalid, the information data is invalid, or the base location is
        /// invalid.
        /// </summary>
        private string _backupStorageManager_BackupFileAlreadyExists;

        private string _backupStorageManager_BackupFileCannotBeCreated;

        private string _backupStorageManager_BackupFileCannotBeDeleted;

        private string _backupStorageManager_BackupFileCannotBeRead;

        private string _backupStorageManager_BackupFileHashNotValid;

        private string _backupStorageManager_BackupFilenameNotValid;

        private string _backupStorageManager_BackupInfoDataNotValid;

        private string _backupStorageManager_BaseLocationNotValid;

        /// <summary>
        /// Entities_ fields for one kind of item come in a few shapes. Getting..._Error is for a
        /// failed fetch, ..._OutOfRange for an index outside a list, Selecting..._Error for a
        /// failed list query, and ..._NotRestored for a failed restore. Together with the
        /// RestoreSystem_ delete entries, they form one set per kind.
        /// </summary>
        private string _entities_AACompanyNotFound;

        private string _entities_BackupInfo_CreatinigError;

        private string _entities_BootloaderBySystem_OutOfRange;

        private string _entities_Ckey_OutOfRange;

        private string _entities_CLIQSecureSystemInfo_OutOfRange;

        private string _entities_Cylinder_OutOfRange;

        private string _entities_DownloaderBySystem_OutOfRange;

        private string _entities_ElectronicKey_OutOfRange;

        private string _entities_ElectronicProductBySystem_OutOfRange;

        private string _entities_FirmwareBySystem_OutOfRange;

        /// <summary>
        /// The Getting fields are not all named alike. Some end in _Error and some, such as the
        /// BySystem ones, have no suffix, so a search by suffix misses part of the set.
        /// </summary>
        private string _entities_Getting_NewIDSystem;

        private string _entities_GettingBootloaderBySystem;

        private string _entities_GettingCKey_Error;

        private string _entities_GettingCLIQSecureSystemInfo_Error;

        private string _entities_GettingCustomer_Error;

        private string _entities_GettingCylinder_Error;

        private string _entities_GettingDownloaderBySystem;

        private string _entities_GettingElectronicKey_Error;

        private string _entities_GettingElectronicProductBySystem;

        private string _entities_GettingFirmwareBySystem;

        private string _entities_GettingInstallation_Error;

        private string _entities_GettingKeyAccess_Error;

        private string _entities_GettingKeyGroup_Error;

        private string _entities_KeyAccess_OutOfRange;

        private string _entities_KeyGroup_OutOfRange;

        private string _entities_MechanicalPosition_NotFound;

        private string _entities_Reseller_NotFound;

        private string _entities_Reseller_OutOfRange;

        /// <summary>
        /// The Selecting fields cover whole-list queries for one system. Their singular
        /// counterparts above cover one item.
        /// </summary>
        private string _entities_SelectingCKeys_Error;

        private string _entities_SelectingCylinders_Error;

        private string _entities_SelectingElectronicKeys_Error;

        private string _entities_SelectingKeyAccesses_Error;

        private string _entities_SelectingKeyGroups_Error;

        /// <summary>
        /// The System_ entries concern the system record itself: it was not created, not found, or
        /// its backup or restore information was not updated.
        /// </summary>
        private string _entities_System_NotCreated;

        private string _entities_System_NotFound;

        private string _entities_System_UpdateBackupInformation_NotUpdated;

        private string _entities_System_UpdateRestoreInformation_NotUpdated;

        private string _entities_SystemCounters_NotFound;

        private string _entities_UnknownSection;

        private string _entities_User_Notfound;

        private string _entities_UserBySystem_OutOfRange;

        /// <summary>
        /// These two fields stand outside the alphabetical run above. Position does not matter,
        /// since the property pairs with the field by name.
        /// </summary>
        private string _entities_BackupInfo_NotFound;

        private string _entities_SelectingElectronicProductsBySystem;

        /// <summary>
        /// The NotRestored run holds one entry per restored kind of item. A new kind restored from
        /// a backup needs its own field, property, attribute and Changed literal in this pattern.
        /// </summary>
        private string _entities_Customer_NotRestored;

        private string _entities_SystemCounters_NotRestored;

        private string _entities_MechanicalPosition_NotRestored;

        private string _entities_KeyGroup_NotRestored;

        private string _entities_ElectronicKey_NotRestored;

        private string _entities_Cylinder_NotRestored;

        private string _entities_KeyAccess_NotRestored;

        private string _entities_CKey_NotRestored;

        private string _entities_installation_NotRestored;

        private string _entities_Downloader_NotRestored;

        private string _entities_Firmware_NotRestored;

        private string _entities_User_NotRestored;

        private string _entities_ElectronicProduct_NotRestored;

        private string _entities_Reseller_NotRestored;

        private string _entities_SystemIDCard_OutOfRange;

        /// <summary>
        /// The SecureDB entries refer to the secure database, per their default texts. They cover
        /// electronic product binary data and the backup request held there.
        /// </summary>
        private string _getElectronicProductsBinaryData_SecureDB_Error;

        private string _deleting_BackupRequest_SecureDB_Error;

        /// <summary>
        /// The audit entry is the one field in this group that is not about backup content, per its
        /// default text.
        /// </summary>
        private string _saveAudit_Error;

        private string _restoringElectronicProductsBinaryData_SecureDB_Error;

        /// <summary>
        /// RestoreSystem_ fields name the deletion and rollback steps of a restore. Two entries
        /// below use the prefix RestoreSytem_, so a search by prefix must include both forms.
        /// </summary>
        private string _restoreSystem_DeleteCustomer;

        private string _restoreSystem_DeleteSystem;

        private string _restoreSystem_DeleteMechanicalPositions;

        private string _restoreSystem_DeleteKeyGroups;

        private string _restoreSystem_DeleteElectronicKeys;

        private string _restoreSystem_DeleteKeyAccesses;

        private string _restoreSystem_DeleteCylinders;

        /// <summary>
        /// The rollback entries form a set with the delete entries: one set reverses inserted data,
        /// the other removes existing data, going by their default texts.
        /// </summary>
        private string _restoreSystem_RollBackSystemError;

        private string _restoreSystem_DeleteExistingSystem;

        private string _restoreSystem_RollBackFirmwaresError;

        private string _restoreSystem_RollBackDownloadersError;

        private string _restoreSystem_RollBackElectronicProductsError;

        private string _restoreSystem_RollBackElectronicProductsBinaryDataError;

        private string _restoreSystem_RollBackUsers;

        private string _restoreSystem_DeleteReseller;

        /// <summary>
        /// These two RestoreSytem_ fields keep that prefix in both the property name and the
        /// Changed literal. Renaming one place alone would break the match between them.
        /// </summary>
        private string _restoreSytem_DifferentSystemInTheFileThanTheSelectedOne;

        private string _restoreSytem_CheckingIsSystemExistInDB;

        private string _restoreSystem_RestoringSystemInSecureServer;

        private string _restoreSystem_UpdateContextDataRestoreRequestInSecureServer;

        private string _restoreSystem_RollbackSystemInSecureServer;

        /// <summary>
        /// The two entries here check whether the backup fits the target: the file type against the
        /// installation, and the selected system against the file's contents.
        /// </summary>
        private string _programNoCompatibleWithTarge;

        private string _systemToRestoreIsNotCommingInTheBackup;

        /// <summary>
        /// The SystemIDCard entries pair a fetch with a restore, in the same way as the other
        /// entity kinds. The out-of-range entry for the ID card sits with the Entities_ fields
        /// above.
        /// </summary>
        private string _entities_GettingSystemIDCardInfo_Error;

        private string _entities_RestoringSystemIDCardInfo_Error;

        /// <summary>
        /// These fields back short labels such as a title, column-like captions and a count
        /// caption, not error sentences, going by their defaults.
        /// </summary>
        private string _rebuildBackupList;

        private string _requestedBy;

        private string _requestedAt;

        private string _rebuildBackupListState;

        private string _addedBackups;

        private string _rebuildBackupsListTitle;

        /// <summary>
        /// The canceled-request entry pairs with _deletingAutomaticBackups_Error: both concern
        /// records created for one system.
        /// </summary>
        private string _deletingCanceledRestoreRequest_Error;

        /// <summary>
        /// RemotePD fields follow the same shapes as the other entity kinds: out of range,
        /// selecting, not restored, a RestoreSystem_ delete, and getting.
        /// </summary>
        private string _entities_RemotePD_OutOfRange;

        private string _entities_SelectingRemotePDs_Error;

        private string _entities_RemotePD_NotRestored;

        private string _restoreSystem_DeleteRemotePD;

        private string _entities_GettingRemotePD_Error;

        /// <summary>
        /// Bootloader already has out-of-range and getting entries above. These two add the restore
        /// and rollback steps for it.
        /// </summary>
        private string _entities_Bootloader_NotRestored;

        private string _restoreSystem_RollBackBootloadersError;
        #endregion Properties

        /// <summary>
        /// Takes no arguments and calls GetDefaultValues before the object is returned. Whatever
        /// that call assigns is therefore in place before any outside code can read a property.
        /// </summary>
        public StringGroup_Backups()
        {
            // typeof(StringGroup_Backups) is fixed at compile time, unlike GetType(). If a
            // subclass is constructed, this call still names this exact class and its attributes.
            GetDefaultValues(typeof(StringGroup_Backups));
        }

        #region Default values for strings

        /// <summary>
        /// DefaultValueAttribute assigns nothing by itself; it only records text on the property.
        /// The field gets a value only when the setter runs or when code such as the base class's
        /// GetDefaultValues acts on it. Keep each attribute directly above the property it
        /// describes.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("No error")]
        public string General_NoError
        {
            // The getter returns the field as it is. It gives null if no value was ever assigned,
            // with no fallback here to the attribute text.
            get
            {
                // No copy or trimming: the caller gets the same string reference that was stored.
                return _general_NoError;
            }

            // The setter has no null check and no equality check. Assigning null stores null, and
            // assigning the current value again still calls Changed. For example, setting "X"
            // twice produces two Changed("General_NoError") calls.
            set
            {
                // The value is stored before Changed is called. Anything Changed triggers that
                // reads this property back sees the new value, and swapping the two lines would
                // expose the old one.
                _general_NoError = value;
                // The literal must match the property name exactly. If the property were renamed
                // and the literal left alone, change notices would carry a name that no longer
                // exists on the class.
                Changed("General_NoError");
            }
        }

        /// <summary>
        /// A general fallback text next to General_NoError. Its getter and setter follow the same
        /// store-then-notify pattern.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("Unknown error")]
        public string UnknownError
        {
            get
            {
                return _unknownError;
            }

            set
            {
                _unknownError = value;
                Changed("UnknownError");
            }
        }

        /// <summary>
        /// The default text marks a backup as not restorable when company codes differ. The
        /// comparison itself is not made in this class, which only holds the text.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("It is not possible to restore this backup ? the company code in the system does not match the installation company code")]
        public string BackupAACompanyCodeNotAllowed
        {
            get
            {
                return _backupAACompanyCodeNotAllowed;
            }

            set
            {
                _backupAACompanyCodeNotAllowed = value;
                Changed("BackupAACompanyCodeNotAllowed");
            }
        }

        /// <summary>
        /// Same pattern: the getter returns the field, and the setter stores the value and then
        /// calls Changed with "ClearSessionFlags_Error".
        /// </summary>
        [global::System.ComponentModel.DefaultValue("An error occurred clearing the session flags")]
        public string ClearSessionFlags_Error
        {
            get
            {
                return _clearSessionFlags_Error;
            }

            set
            {
                _clearSessionFlags_Error = value;
                Changed("ClearSessionFlags_Error");
            }
        }

        /// <summary>
        /// Concerns the backup request's status, unlike _deleting_BackupRequest_SecureDB_Error
        /// further down, which concerns deleting that request.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("An error occurred updating the status of the backup request")]
        public string UpdatingStatusBackupRequest_Error
        {
            get
            {
                return _updatingStatusBackupRequest_Error;
            }

            set
            {
                _updatingStatusBackupRequest_Error = value;
                Changed("UpdatingStatusBackupRequest_Error");
            }
        }

        /// <summary>
        /// Refers to automatic backups of one system, per its default text. Pairs with
        /// DeletingCanceledRestoreRequest_Error near the end.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("An error occurred deleting the automatic backups created for this system")]
        public string DeletingAutomaticBackups_Error
        {
            get
            {
                return _deletingAutomaticBackups_Error;
            }

            set
            {
                _deletingAutomaticBackups_Error = value;
                Changed("DeletingAutomaticBackups_Error");
            }
        }

        /// <summary>
        /// The database half of the save pair. BackupFileNotSavedInStorageManager, next, is the
        /// storage half.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("An error occurred saving the backup file information")]
        public string BackupFileNotSavedInDatabase
        {
            get
            {
                return _backupFileNotSavedInDatabase;
            }

            set
            {
                _backupFileNotSavedInDatabase = value;
                Changed("BackupFileNotSavedInDatabase");
            }
        }

        /// <summary>
        /// The storage half of the save pair. The BackupStorageManager_ entries below give finer
        /// causes for storage failures.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("It has not been possible to save the backup file in the backup storage")]
        public string BackupFileNotSavedInStorageManager
        {
            get
            {
                return _backupFileNotSavedInStorageManager;
            }

            set
            {
                _backupFileNotSavedInStorageManager = value;
                Changed("BackupFileNotSavedInStorageManager");
            }
        }

        /// <summary>
        /// Rejects a backup by its type for this installation. ProgramNoCompatibleWithTarge further
        /// down has a similar default, so choosing between them depends on the caller.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("It is not possible to restore this backup file - this type of backup is not allowed in this installation")]
        public string BackupFileTypeNotAllowed
        {
            get
            {
                return _backupFileTypeNotAllowed;
            }

            set
            {
                _backupFileTypeNotAllowed = value;
                Changed("BackupFileTypeNotAllowed");
            }
        }

        /// <summary>
        /// The default text states that a backup holding more than one system cannot be restored.
        /// The count check is not made in this class.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("It is not possible to restore a backup that contains more than one system")]
        public string MoreThanOneSystemInBackup_Error
        {
            get
            {
                return _moreThanOneSystemInBackup_Error;
            }

            set
            {
                _moreThanOneSystemInBackup_Error = value;
                Changed("MoreThanOneSystemInBackup_Error");
            }
        }

        /// <summary>
        /// The default text ends with a trailing space. It is part of the value, so it stays when
        /// the property keeps this default.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("A backup file with the same name already exists in the backup store ")]
        public string BackupStorageManager_BackupFileAlreadyExists
        {
            get
            {
                return _backupStorageManager_BackupFileAlreadyExists;
            }

            set
            {
                _backupStorageManager_BackupFileAlreadyExists = value;
                Changed("BackupStorageManager_BackupFileAlreadyExists");
            }
        }

        /// <summary>
        /// Creation failure in the backup store. The other storage entries split failures by
        /// operation: create, delete, read.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("The backup file cannot be created in the backup storage")]
        public string BackupStorageManager_BackupFileCannotBeCreated
        {
            get
            {
                return _backupStorageManager_BackupFileCannotBeCreated;
            }

            set
            {
                _backupStorageManager_BackupFileCannotBeCreated = value;
                Changed("BackupStorageManager_BackupFileCannotBeCreated");
            }
        }

        /// <summary>
        /// Delete failure in the backup store. Its companions are the create and read entries on
        /// either side.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("The backup file cannot be deleted from the backup storage")]
        public string BackupStorageManager_BackupFileCannotBeDeleted
        {
            get
            {
                return _backupStorageManager_BackupFileCannotBeDeleted;
            }

            set
            {
                _backupStorageManager_BackupFileCannotBeDeleted = value;
                Changed("BackupStorageManager_BackupFileCannotBeDeleted");
            }
        }

        /// <summary>
        /// Read failure. It is distinct from BackupStorageManager_BackupFileHashNotValid, whose
        /// default treats the file as corrupted rather than unreadable.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("The backup file cannot be read")]
        public string BackupStorageManager_BackupFileCannotBeRead
        {
            get
            {
                return _backupStorageManager_BackupFileCannotBeRead;
            }

            set
            {
                _backupStorageManager_BackupFileCannotBeRead = value;
                Changed("BackupStorageManager_BackupFileCannotBeRead");
            }
        }

        /// <summary>
        /// Despite the word Hash in the name, the default text speaks of a file that is invalid or
        /// corrupted. Callers pick the entry by property name, not by text.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("The backup file is not valid or is corrupted")]
        public string BackupStorageManager_BackupFileHashNotValid
        {
            get
            {
                return _backupStorageManager_BackupFileHashNotValid;
            }

            set
            {
                _backupStorageManager_BackupFileHashNotValid = value;
                Changed("BackupStorageManager_BackupFileHashNotValid");
            }
        }

        /// <summary>
        /// Covers an invalid file name. The invalid storage path has its own entry,
        /// BackupStorageManager_BaseLocationNotValid.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("The backup file name is not valid")]
        public string BackupStorageManager_BackupFilenameNotValid
        {
            get
            {
                return _backupStorageManager_BackupFilenameNotValid;
            }

            set
            {
                _backupStorageManager_BackupFilenameNotValid = value;
                Changed("BackupStorageManager_BackupFilenameNotValid");
            }
        }

        /// <summary>
        /// Covers invalid backup information data, kept apart from the file-level entries.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("The backup information is not valid")]
        public string BackupStorageManager_BackupInfoDataNotValid
        {
            get
            {
                return _backupStorageManager_BackupInfoDataNotValid;
            }

            set
            {
                _backupStorageManager_BackupInfoDataNotValid = value;
                Changed("BackupStorageManager_BackupInfoDataNotValid");
            }
        }

        /// <summary>
        /// Covers the base path of the backup store. The setter's notification carries
        /// "BackupStorageManager_BaseLocationNotValid".
        /// </summary>
        [global::System.ComponentModel.DefaultValue("The path for the backup file storage is not valid")]
        public string BackupStorageManager_BaseLocationNotValid
        {
            get
            {
                return _backupStorageManager_BaseLocationNotValid;
            }

            set
            {
                _backupStorageManager_BaseLocationNotValid = value;
                Changed("BackupStorageManager_BaseLocationNotValid");
            }
        }

        /// <summary>
        /// The first Entities_ entry. It is a not-found entry rather than one of the four per-kind
        /// shapes.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("AA company code not found")]
        public string Entities_AACompanyNotFound
        {
            get
            {
                return _entities_AACompanyNotFound;
            }

            set
            {
                _entities_AACompanyNotFound = value;
                Changed("Entities_AACompanyNotFound");
            }
        }

        /// <summary>
        /// The property name is used exactly as written in both the backing field and the Changed
        /// literal. Any rename must touch all three, plus callers.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("An error occurred while creating new backup information")]
        public string Entities_BackupInfo_CreatinigError
        {
            get
            {
                return _entities_BackupInfo_CreatinigError;
            }

            set
            {
                _entities_BackupInfo_CreatinigError = value;
                Changed("Entities_BackupInfo_CreatinigError");
            }
        }

        /// <summary>
        /// Out-of-range entry for bootloaders. Its fetch entry is
        /// Entities_GettingBootloaderBySystem, and its restore and rollback entries come at the end
        /// of the class.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("An error occurred getting a bootloader ? the index is out of range")]
        public string Entities_BootloaderBySystem_OutOfRange
        {
            get
            {
                return _entities_BootloaderBySystem_OutOfRange;
            }

            set
            {
                _entities_BootloaderBySystem_OutOfRange = value;
                Changed("Entities_BootloaderBySystem_OutOfRange");
            }
        }

        /// <summary>
        /// This property's name has "Ckey" with a lowercase k, while Entities_GettingCKey_Error and
        /// Entities_CKey_NotRestored use "CKey". Lookups by name must use the exact form.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("An error occurred getting a C-Key ? the index is out of range")]
        public string Entities_Ckey_OutOfRange
        {
            get
            {
                return _entities_Ckey_OutOfRange;
            }

            set
            {
                _entities_Ckey_OutOfRange = value;
                Changed("Entities_Ckey_OutOfRange");
            }
        }

        /// <summary>
        /// Out-of-range entry for the CLIQ secure system information. Its fetch entry is
        /// Entities_GettingCLIQSecureSystemInfo_Error.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("An error occurred getting a CLIQ secure system information ? the index is out of range")]
        public string Entities_CLIQSecureSystemInfo_OutOfRange
        {
            get
            {
                return _entities_CLIQSecureSystemInfo_OutOfRange;
            }

            set
            {
                _entities_CLIQSecureSystemInfo_OutOfRange = value;
                Changed("Entities_CLIQSecureSystemInfo_OutOfRange");
            }
        }

        /// <summary>
        /// The cylinder set spans this entry, Entities_GettingCylinder_Error,
        /// Entities_SelectingCylinders_Error, Entities_Cylinder_NotRestored and
        /// RestoreSystem_DeleteCylinders.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("An error occurred getting a cylinder ? the index is out of range")]
        public string Entities_Cylinder_OutOfRange
        {
            get
            {
                return _entities_Cylinder_OutOfRange;
            }

            set
            {
                _entities_Cylinder_OutOfRange = value;
                Changed("Entities_Cylinder_OutOfRange");
            }
        }

        /// <summary>
        /// Out-of-range entry for downloaders. It pairs with Entities_GettingDownloaderBySystem,
        /// Entities_Downloader_NotRestored and RestoreSystem_RollBackDownloadersError.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("An error occurred getting a downloader ? the index is out of range")]
        public string Entities_DownloaderBySystem_OutOfRange
        {
            get
            {
                return _entities_DownloaderBySystem_OutOfRange;
            }

            set
            {
                _entities_DownloaderBySystem_OutOfRange = value;
                Changed("Entities_DownloaderBySystem_OutOfRange");
            }
        }

        /// <summary>
        /// The electronic key set: this entry, getting, selecting, not restored, and
        /// RestoreSystem_DeleteElectronicKeys.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("An error occurred getting an electronic key ? the index is out of range")]
        public string Entities_ElectronicKey_OutOfRange
        {
            get
            {
                return _entities_ElectronicKey_OutOfRange;
            }

            set
            {
                _entities_ElectronicKey_OutOfRange = value;
                Changed("Entities_ElectronicKey_OutOfRange");
            }
        }

        /// <summary>
        /// Out-of-range entry for electronic products. The set also has getting, selecting, not
        /// restored and rollback entries, plus the SecureDB binary-data entries.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("An error occurred getting an electronic product ? the index is out of range")]
        public string Entities_ElectronicProductBySystem_OutOfRange
        {
            get
            {
                return _entities_ElectronicProductBySystem_OutOfRange;
            }

            set
            {
                _entities_ElectronicProductBySystem_OutOfRange = value;
                Changed("Entities_ElectronicProductBySystem_OutOfRange");
            }
        }

        /// <summary>
        /// Out-of-range entry for firmware. It pairs with Entities_GettingFirmwareBySystem,
        /// Entities_Firmware_NotRestored and RestoreSystem_RollBackFirmwaresError.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("An error occurred getting a firmware ? the index is out of range")]
        public string Entities_FirmwareBySystem_OutOfRange
        {
            get
            {
                return _entities_FirmwareBySystem_OutOfRange;
            }

            set
            {
                _entities_FirmwareBySystem_OutOfRange = value;
                Changed("Entities_FirmwareBySystem_OutOfRange");
            }
        }

        /// <summary>
        /// Concerns obtaining the next system ID, per the default text. It stands apart from the
        /// per-kind sets.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("An error occurred getting next ID system")]
        public string Entities_Getting_NewIDSystem
        {
            get
            {
                return _entities_Getting_NewIDSystem;
            }

            set
            {
                _entities_Getting_NewIDSystem = value;
                Changed("Entities_Getting_NewIDSystem");
            }
        }

        /// <summary>
        /// The bootloader fetch entry has no _Error suffix. The Changed literal repeats the name
        /// without it.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("An error occurred getting a bootloader")]
        public string Entities_GettingBootloaderBySystem
        {
            get
            {
                return _entities_GettingBootloaderBySystem;
            }

            set
            {
                _entities_GettingBootloaderBySystem = value;
                Changed("Entities_GettingBootloaderBySystem");
            }
        }

        /// <summary>
        /// Fetch entry for a single C-Key. Entities_SelectingCKeys_Error covers the whole list for
        /// a system.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("An error occurred getting a C-Key")]
        public string Entities_GettingCKey_Error
        {
            get
            {
                return _entities_GettingCKey_Error;
            }

            set
            {
                _entities_GettingCKey_Error = value;
                Changed("Entities_GettingCKey_Error");
            }
        }

        /// <summary>
        /// Fetch entry for the CLIQ secure system information.
        /// RestoreSystem_RestoringSystemInSecureServer covers restoring it.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("An error occurred getting the CLIQ secure system information")]
        public string Entities_GettingCLIQSecureSystemInfo_Error
        {
            get
            {
                return _entities_GettingCLIQSecureSystemInfo_Error;
            }

            set
            {
                _entities_GettingCLIQSecureSystemInfo_Error = value;
                Changed("Entities_GettingCLIQSecureSystemInfo_Error");
            }
        }

        /// <summary>
        /// Fetch entry for a customer. The restore and delete counterparts are
        /// Entities_Customer_NotRestored and RestoreSystem_DeleteCustomer.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("An error occurred getting a customer")]
        public string Entities_GettingCustomer_Error
        {
            get
            {
                return _entities_GettingCustomer_Error;
            }

            set
            {
                _entities_GettingCustomer_Error = value;
                Changed("Entities_GettingCustomer_Error");
            }
        }

        /// <summary>
        /// Fetch entry for one cylinder. The setter stores the value, then calls
        /// Changed("Entities_GettingCylinder_Error").
        /// </summary>
        [global::System.ComponentModel.DefaultValue("An error occurred getting a cylinder")]
        public string Entities_GettingCylinder_Error
        {
            get
            {
                return _entities_GettingCylinder_Error;
            }

            set
            {
                _entities_GettingCylinder_Error = value;
                Changed("Entities_GettingCylinder_Error");
            }
        }

        /// <summary>
        /// Downloader fetch entry, without an _Error suffix like the other BySystem fetch entries.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("An error occurred getting a downloader")]
        public string Entities_GettingDownloaderBySystem
        {
            get
            {
                return _entities_GettingDownloaderBySystem;
            }

            set
            {
                _entities_GettingDownloaderBySystem = value;
                Changed("Entities_GettingDownloaderBySystem");
            }
        }

        /// <summary>
        /// Fetch entry for one electronic key, paired with the selecting entry for the list.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("An error occurred getting an electronic key")]
        public string Entities_GettingElectronicKey_Error
        {
            get
            {
                return _entities_GettingElectronicKey_Error;
            }

            set
            {
                _entities_GettingElectronicKey_Error = value;
                Changed("Entities_GettingElectronicKey_Error");
            }
        }

        /// <summary>
        /// Electronic product fetch entry. Entities_SelectingElectronicProductsBySystem covers the
        /// selection and has no _Error suffix either.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("An error occurred getting an electronic product")]
        public string Entities_GettingElectronicProductBySystem
        {
            get
            {
                return _entities_GettingElectronicProductBySystem;
            }

            set
            {
                _entities_GettingElectronicProductBySystem = value;
                Changed("Entities_GettingElectronicProductBySystem");
            }
        }

        /// <summary>
        /// Firmware fetch entry, with the same BySystem naming as the bootloader and downloader
        /// entries.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("An error occurred getting a firmware")]
        public string Entities_GettingFirmwareBySystem
        {
            get
            {
                return _entities_GettingFirmwareBySystem;
            }

            set
            {
                _entities_GettingFirmwareBySystem = value;
                Changed("Entities_GettingFirmwareBySystem");
            }
        }

        /// <summary>
        /// Installation fetch entry. Its restore counterpart is Entities_installation_NotRestored.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("An error occurred getting an installation")]
        public string Entities_GettingInstallation_Error
        {
            get
            {
                return _entities_GettingInstallation_Error;
            }

            set
            {
                _entities_GettingInstallation_Error = value;
                Changed("Entities_GettingInstallation_Error");
            }
        }

        /// <summary>
        /// Key access fetch entry. The key access set also has out-of-range, selecting, not
        /// restored and delete entries.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("An error occurred getting a key accesses")]
        public string Entities_GettingKeyAccess_Error
        {
            get
            {
                return _entities_GettingKeyAccess_Error;
            }

            set
            {
                _entities_GettingKeyAccess_Error = value;
                Changed("Entities_GettingKeyAccess_Error");
            }
        }

        /// <summary>
        /// Key group fetch entry, with the same set of companions as key access.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("An error occurred getting a key group")]
        public string Entities_GettingKeyGroup_Error
        {
            get
            {
                return _entities_GettingKeyGroup_Error;
            }

            set
            {
                _entities_GettingKeyGroup_Error = value;
                Changed("Entities_GettingKeyGroup_Error");
            }
        }

        /// <summary>
        /// Out-of-range entry for key accesses, next to the key group one.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("An error occurred getting a key access ? the index is out of range")]
        public string Entities_KeyAccess_OutOfRange
        {
            get
            {
                return _entities_KeyAccess_OutOfRange;
            }

            set
            {
                _entities_KeyAccess_OutOfRange = value;
                Changed("Entities_KeyAccess_OutOfRange");
            }
        }

        /// <summary>
        /// Out-of-range entry for key groups.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("An error occurred getting a key group ? the index is out of range")]
        public string Entities_KeyGroup_OutOfRange
        {
            get
            {
                return _entities_KeyGroup_OutOfRange;
            }

            set
            {
                _entities_KeyGroup_OutOfRange = value;
                Changed("Entities_KeyGroup_OutOfRange");
            }
        }

        /// <summary>
        /// Not-found entry for a mechanical position. Its restore and delete counterparts are
        /// further down.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("Mechanical position not found")]
        public string Entities_MechanicalPosition_NotFound
        {
            get
            {
                return _entities_MechanicalPosition_NotFound;
            }

            set
            {
                _entities_MechanicalPosition_NotFound = value;
                Changed("Entities_MechanicalPosition_NotFound");
            }
        }

        /// <summary>
        /// Reseller has both a not-found entry and, next, an out-of-range entry, unlike most kinds.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("Reseller not found")]
        public string Entities_Reseller_NotFound
        {
            get
            {
                return _entities_Reseller_NotFound;
            }

            set
            {
                _entities_Reseller_NotFound = value;
                Changed("Entities_Reseller_NotFound");
            }
        }

        /// <summary>
        /// Out-of-range entry for resellers, kept apart from Entities_Reseller_NotFound above.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("An error occurred getting a reseller ? the index is out of range")]
        public string Entities_Reseller_OutOfRange
        {
            get
            {
                return _entities_Reseller_OutOfRange;
            }

            set
            {
                _entities_Reseller_OutOfRange = value;
                Changed("Entities_Reseller_OutOfRange");
            }
        }

        /// <summary>
        /// The Selecting entries end in _Error, except the electronic product one. The C-Key list
        /// is covered here.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("An error occurred selecting the C-Keys of the system")]
        public string Entities_SelectingCKeys_Error
        {
            get
            {
                return _entities_SelectingCKeys_Error;
            }

            set
            {
                _entities_SelectingCKeys_Error = value;
                Changed("Entities_SelectingCKeys_Error");
            }
        }

        /// <summary>
        /// List selection entry for cylinders.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("An error occurred selecting the cylinders of the system")]
        public string Entities_SelectingCylinders_Error
        {
            get
            {
                return _entities_SelectingCylinders_Error;
            }

            set
            {
                _entities_SelectingCylinders_Error = value;
                Changed("Entities_SelectingCylinders_Error");
            }
        }

        /// <summary>
        /// List selection entry for electronic keys.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("An error occurred selecting the electronic keys of the system")]
        public string Entities_SelectingElectronicKeys_Error
        {
            get
            {
                return _entities_SelectingElectronicKeys_Error;
            }

            set
            {
                _entities_SelectingElectronicKeys_Error = value;
                Changed("Entities_SelectingElectronicKeys_Error");
            }
        }

        /// <summary>
        /// List selection entry for key accesses.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("An error occurred selecting the key accesses of the system")]
        public string Entities_SelectingKeyAccesses_Error
        {
            get
            {
                return _entities_SelectingKeyAccesses_Error;
            }

            set
            {
                _entities_SelectingKeyAccesses_Error = value;
                Changed("Entities_SelectingKeyAccesses_Error");
            }
        }

        /// <summary>
        /// List selection entry for key groups.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("An error occurred selecting the key groups of the system")]
        public string Entities_SelectingKeyGroups_Error
        {
            get
            {
                return _entities_SelectingKeyGroups_Error;
            }

            set
            {
                _entities_SelectingKeyGroups_Error = value;
                Changed("Entities_SelectingKeyGroups_Error");
            }
        }

        /// <summary>
        /// Creation of the system record failed. Entities_System_NotFound, next, covers a missing
        /// record.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("An error occurred creating the system")]
        public string Entities_System_NotCreated
        {
            get
            {
                return _entities_System_NotCreated;
            }

            set
            {
                _entities_System_NotCreated = value;
                Changed("Entities_System_NotCreated");
            }
        }

        /// <summary>
        /// Missing system record. RestoreSytem_CheckingIsSystemExistInDB covers a failed existence
        /// check instead.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("System not found")]
        public string Entities_System_NotFound
        {
            get
            {
                return _entities_System_NotFound;
            }

            set
            {
                _entities_System_NotFound = value;
                Changed("Entities_System_NotFound");
            }
        }

        /// <summary>
        /// Covers a failure to update the system's backup information. Its restore counterpart
        /// follows.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("An error occurred updating the backup system information")]
        public string Entities_System_UpdateBackupInformation_NotUpdated
        {
            get
            {
                return _entities_System_UpdateBackupInformation_NotUpdated;
            }

            set
            {
                _entities_System_UpdateBackupInformation_NotUpdated = value;
                Changed("Entities_System_UpdateBackupInformation_NotUpdated");
            }
        }

        /// <summary>
        /// Covers a failure to update the system's restore information.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("An error occurred updating the restore system information")]
        public string Entities_System_UpdateRestoreInformation_NotUpdated
        {
            get
            {
                return _entities_System_UpdateRestoreInformation_NotUpdated;
            }

            set
            {
                _entities_System_UpdateRestoreInformation_NotUpdated = value;
                Changed("Entities_System_UpdateRestoreInformation_NotUpdated");
            }
        }

        /// <summary>
        /// Missing system counters. Entities_SystemCounters_NotRestored covers a failed restore of
        /// them.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("System counters not found")]
        public string Entities_SystemCounters_NotFound
        {
            get
            {
                return _entities_SystemCounters_NotFound;
            }

            set
            {
                _entities_SystemCounters_NotFound = value;
                Changed("Entities_SystemCounters_NotFound");
            }
        }

        /// <summary>
        /// Per the default text, the section to add to the backup file does not exist. This is the
        /// only entry about file sections.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("The section to add in the backup file does not exist")]
        public string Entities_UnknownSection
        {
            get
            {
                return _entities_UnknownSection;
            }

            set
            {
                _entities_UnknownSection = value;
                Changed("Entities_UnknownSection");
            }
        }

        /// <summary>
        /// The name ends in "Notfound" with a lowercase f, unlike the other NotFound entries. The
        /// Changed literal repeats that exact form.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("User not found")]
        public string Entities_User_Notfound
        {
            get
            {
                return _entities_User_Notfound;
            }

            set
            {
                _entities_User_Notfound = value;
                Changed("Entities_User_Notfound");
            }
        }

        /// <summary>
        /// Out-of-range entry for users. Entities_User_Notfound and Entities_User_NotRestored
        /// complete the user set, along with RestoreSystem_RollBackUsers.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("An error occurred getting a user ? index out of range")]
        public string Entities_UserBySystem_OutOfRange
        {
            get
            {
                return _entities_UserBySystem_OutOfRange;
            }

            set
            {
                _entities_UserBySystem_OutOfRange = value;
                Changed("Entities_UserBySystem_OutOfRange");
            }
        }

        /// <summary>
        /// Missing backup information. Entities_BackupInfo_CreatinigError covers a failure to
        /// create it.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("Backup information not found")]
        public string Entities_BackupInfo_NotFound
        {
            get
            {
                return _entities_BackupInfo_NotFound;
            }

            set
            {
                _entities_BackupInfo_NotFound = value;
                Changed("Entities_BackupInfo_NotFound");
            }
        }

        /// <summary>
        /// Selection entry for electronic products, named without an _Error suffix.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("An error occurred selecting an electronic product")]
        public string Entities_SelectingElectronicProductsBySystem
        {
            get
            {
                return _entities_SelectingElectronicProductsBySystem;
            }

            set
            {
                _entities_SelectingElectronicProductsBySystem = value;
                Changed("Entities_SelectingElectronicProductsBySystem");
            }
        }

        /// <summary>
        /// Start of the NotRestored run; each entry names one kind that failed to restore.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("An error occurred restoring a customer")]
        public string Entities_Customer_NotRestored
        {
            get
            {
                return _entities_Customer_NotRestored;
            }

            set
            {
                _entities_Customer_NotRestored = value;
                Changed("Entities_Customer_NotRestored");
            }
        }

        /// <summary>
        /// Restore failure for the system counters.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("An error occurred restoring the system counters")]
        public string Entities_SystemCounters_NotRestored
        {
            get
            {
                return _entities_SystemCounters_NotRestored;
            }

            set
            {
                _entities_SystemCounters_NotRestored = value;
                Changed("Entities_SystemCounters_NotRestored");
            }
        }

        /// <summary>
        /// Restore failure for a mechanical position.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("An error occurred restoring a mechanical position")]
        public string Entities_MechanicalPosition_NotRestored
        {
            get
            {
                return _entities_MechanicalPosition_NotRestored;
            }

            set
            {
                _entities_MechanicalPosition_NotRestored = value;
                Changed("Entities_MechanicalPosition_NotRestored");
            }
        }

        /// <summary>
        /// Restore failure for a key group.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("An error occurred restoring a key group")]
        public string Entities_KeyGroup_NotRestored
        {
            get
            {
                return _entities_KeyGroup_NotRestored;
            }

            set
            {
                _entities_KeyGroup_NotRestored = value;
                Changed("Entities_KeyGroup_NotRestored");
            }
        }

        /// <summary>
        /// Restore failure for an electronic key.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("An error occurred restoring an electronic key")]
        public string Entities_ElectronicKey_NotRestored
        {
            get
            {
                return _entities_ElectronicKey_NotRestored;
            }

            set
            {
                _entities_ElectronicKey_NotRestored = value;
                Changed("Entities_ElectronicKey_NotRestored");
            }
        }

        /// <summary>
        /// Restore failure for a cylinder.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("An error occurred restoring a cylinder")]
        public string Entities_Cylinder_NotRestored
        {
            get
            {
                return _entities_Cylinder_NotRestored;
            }

            set
            {
                _entities_Cylinder_NotRestored = value;
                Changed("Entities_Cylinder_NotRestored");
            }
        }

        /// <summary>
        /// Restore failure for key accesses; the default text uses the plural.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("An error occurred restoring key accesses")]
        public string Entities_KeyAccess_NotRestored
        {
            get
            {
                return _entities_KeyAccess_NotRestored;
            }

            set
            {
                _entities_KeyAccess_NotRestored = value;
                Changed("Entities_KeyAccess_NotRestored");
            }
        }

        /// <summary>
        /// Restore failure for a C-Key, spelled "CKey" in this name.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("An error occurred restoring a C-Key")]
        public string Entities_CKey_NotRestored
        {
            get
            {
                return _entities_CKey_NotRestored;
            }

            set
            {
                _entities_CKey_NotRestored = value;
                Changed("Entities_CKey_NotRestored");
            }
        }

        /// <summary>
        /// The second part of the name begins in lowercase ("installation"). The field and the
        /// Changed literal both keep that form.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("An error occurred restoring an installation")]
        public string Entities_installation_NotRestored
        {
            get
            {
                return _entities_installation_NotRestored;
            }

            set
            {
                _entities_installation_NotRestored = value;
                Changed("Entities_installation_NotRestored");
            }
        }

        /// <summary>
        /// Restore failure for a downloader. RestoreSystem_RollBackDownloadersError covers rolling
        /// downloaders back.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("An error occurred restoring a downloader")]
        public string Entities_Downloader_NotRestored
        {
            get
            {
                return _entities_Downloader_NotRestored;
            }

            set
            {
                _entities_Downloader_NotRestored = value;
                Changed("Entities_Downloader_NotRestored");
            }
        }

        /// <summary>
        /// Restore failure for a firmware.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("An error occurred restoring a firmware")]
        public string Entities_Firmware_NotRestored
        {
            get
            {
                return _entities_Firmware_NotRestored;
            }

            set
            {
                _entities_Firmware_NotRestored = value;
                Changed("Entities_Firmware_NotRestored");
            }
        }

        /// <summary>
        /// Restore failure for a user.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("An error occurred restoring a user")]
        public string Entities_User_NotRestored
        {
            get
            {
                return _entities_User_NotRestored;
            }

            set
            {
                _entities_User_NotRestored = value;
                Changed("Entities_User_NotRestored");
            }
        }

        /// <summary>
        /// Restore failure for an electronic product. The binary data has its own SecureDB entry
        /// below.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("An error occurred restoring an electronic product")]
        public string Entities_ElectronicProduct_NotRestored
        {
            get
            {
                return _entities_ElectronicProduct_NotRestored;
            }

            set
            {
                _entities_ElectronicProduct_NotRestored = value;
                Changed("Entities_ElectronicProduct_NotRestored");
            }
        }

        /// <summary>
        /// Restore failure for a reseller. The last entry of the NotRestored run in this block.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("An error occurred restoring a reseller")]
        public string Entities_Reseller_NotRestored
        {
            get
            {
                return _entities_Reseller_NotRestored;
            }

            set
            {
                _entities_Reseller_NotRestored = value;
                Changed("Entities_Reseller_NotRestored");
            }
        }

        /// <summary>
        /// Out-of-range entry for the system ID card. Its fetch and restore entries are near the
        /// end of the class.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("An error occurred getting the system ID card ? index out of range")]
        public string Entities_SystemIDCard_OutOfRange
        {
            get
            {
                return _entities_SystemIDCard_OutOfRange;
            }

            set
            {
                _entities_SystemIDCard_OutOfRange = value;
                Changed("Entities_SystemIDCard_OutOfRange");
            }
        }

        /// <summary>
        /// Covers fetching the binary data from the secure database.
        /// RestoringElectronicProductsBinaryData_SecureDB_Error covers writing it back.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("An error occurred getting the electronic product binary data")]
        public string GetElectronicProductsBinaryData_SecureDB_Error
        {
            get
            {
                return _getElectronicProductsBinaryData_SecureDB_Error;
            }

            set
            {
                _getElectronicProductsBinaryData_SecureDB_Error = value;
                Changed("GetElectronicProductsBinaryData_SecureDB_Error");
            }
        }

        /// <summary>
        /// Covers deleting the backup request in the secure database.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("An error occurred deleting the backup request from the secure database")]
        public string Deleting_BackupRequest_SecureDB_Error
        {
            get
            {
                return _deleting_BackupRequest_SecureDB_Error;
            }

            set
            {
                _deleting_BackupRequest_SecureDB_Error = value;
                Changed("Deleting_BackupRequest_SecureDB_Error");
            }
        }

        /// <summary>
        /// Covers a failure to save an audit event, per its default.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("An error occurred saving the audit event")]
        public string SaveAudit_Error
        {
            get
            {
                return _saveAudit_Error;
            }

            set
            {
                _saveAudit_Error = value;
                Changed("SaveAudit_Error");
            }
        }

        /// <summary>
        /// Covers restoring binary data in the secure database.
        /// RestoreSystem_RollBackElectronicProductsBinaryDataError covers undoing it.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("An error occurred restoring the binary data in the secure database")]
        public string RestoringElectronicProductsBinaryData_SecureDB_Error
        {
            get
            {
                return _restoringElectronicProductsBinaryData_SecureDB_Error;
            }

            set
            {
                _restoringElectronicProductsBinaryData_SecureDB_Error = value;
                Changed("RestoringElectronicProductsBinaryData_SecureDB_Error");
            }
        }

        /// <summary>
        /// Start of the RestoreSystem_ delete entries. Each names the kind of item whose deletion
        /// failed.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("An error occurred deleting a customer")]
        public string RestoreSystem_DeleteCustomer
        {
            get
            {
                return _restoreSystem_DeleteCustomer;
            }

            set
            {
                _restoreSystem_DeleteCustomer = value;
                Changed("RestoreSystem_DeleteCustomer");
            }
        }

        /// <summary>
        /// Deleting the system failed. RestoreSystem_DeleteExistingSystem, further down, is a
        /// separate entry about the system already present.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("An error occurred deleting the system")]
        public string RestoreSystem_DeleteSystem
        {
            get
            {
                return _restoreSystem_DeleteSystem;
            }

            set
            {
                _restoreSystem_DeleteSystem = value;
                Changed("RestoreSystem_DeleteSystem");
            }
        }

        /// <summary>
        /// Deleting mechanical positions failed.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("An error occurred deleting mechanical positions")]
        public string RestoreSystem_DeleteMechanicalPositions
        {
            get
            {
                return _restoreSystem_DeleteMechanicalPositions;
            }

            set
            {
                _restoreSystem_DeleteMechanicalPositions = value;
                Changed("RestoreSystem_DeleteMechanicalPositions");
            }
        }

        /// <summary>
        /// Deleting key groups failed.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("An error occurred deleting key groups")]
        public string RestoreSystem_DeleteKeyGroups
        {
            get
            {
                return _restoreSystem_DeleteKeyGroups;
            }

            set
            {
                _restoreSystem_DeleteKeyGroups = value;
                Changed("RestoreSystem_DeleteKeyGroups");
            }
        }

        /// <summary>
        /// Deleting electronic keys failed.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("An error occurred deleting electronic keys")]
        public string RestoreSystem_DeleteElectronicKeys
        {
            get
            {
                return _restoreSystem_DeleteElectronicKeys;
            }

            set
            {
                _restoreSystem_DeleteElectronicKeys = value;
                Changed("RestoreSystem_DeleteElectronicKeys");
            }
        }

        /// <summary>
        /// Deleting key accesses failed.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("An error occurred deleting key accesses")]
        public string RestoreSystem_DeleteKeyAccesses
        {
            get
            {
                return _restoreSystem_DeleteKeyAccesses;
            }

            set
            {
                _restoreSystem_DeleteKeyAccesses = value;
                Changed("RestoreSystem_DeleteKeyAccesses");
            }
        }

        /// <summary>
        /// Deleting cylinders failed.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("An error occurred deleting cylinders")]
        public string RestoreSystem_DeleteCylinders
        {
            get
            {
                return _restoreSystem_DeleteCylinders;
            }

            set
            {
                _restoreSystem_DeleteCylinders = value;
                Changed("RestoreSystem_DeleteCylinders");
            }
        }

        /// <summary>
        /// Rolling back the system failed. RestoreSystem_RollbackSystemInSecureServer covers the
        /// secure-server side; note the lowercase b there.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("An error occurred rolling back the system")]
        public string RestoreSystem_RollBackSystemError
        {
            get
            {
                return _restoreSystem_RollBackSystemError;
            }

            set
            {
                _restoreSystem_RollBackSystemError = value;
                Changed("RestoreSystem_RollBackSystemError");
            }
        }

        /// <summary>
        /// Deleting the system that already exists failed, per the default text.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("An error occurred deleting the existing system")]
        public string RestoreSystem_DeleteExistingSystem
        {
            get
            {
                return _restoreSystem_DeleteExistingSystem;
            }

            set
            {
                _restoreSystem_DeleteExistingSystem = value;
                Changed("RestoreSystem_DeleteExistingSystem");
            }
        }

        /// <summary>
        /// Start of the rollback entries for system-level kinds: firmware, downloaders, electronic
        /// products, their binary data, and users.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("An error occurred rolling back the firmwares")]
        public string RestoreSystem_RollBackFirmwaresError
        {
            get
            {
                return _restoreSystem_RollBackFirmwaresError;
            }

            set
            {
                _restoreSystem_RollBackFirmwaresError = value;
                Changed("RestoreSystem_RollBackFirmwaresError");
            }
        }

        /// <summary>
        /// Rolling back downloaders failed.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("An error occurred rolling back the downloaders")]
        public string RestoreSystem_RollBackDownloadersError
        {
            get
            {
                return _restoreSystem_RollBackDownloadersError;
            }

            set
            {
                _restoreSystem_RollBackDownloadersError = value;
                Changed("RestoreSystem_RollBackDownloadersError");
            }
        }

        /// <summary>
        /// Rolling back electronic products failed.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("An error occurred rolling back the electronic products")]
        public string RestoreSystem_RollBackElectronicProductsError
        {
            get
            {
                return _restoreSystem_RollBackElectronicProductsError;
            }

            set
            {
                _restoreSystem_RollBackElectronicProductsError = value;
                Changed("RestoreSystem_RollBackElectronicProductsError");
            }
        }

        /// <summary>
        /// Rolling back the electronic product binary data failed.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("An error occurred rolling back the electronic product binary data")]
        public string RestoreSystem_RollBackElectronicProductsBinaryDataError
        {
            get
            {
                return _restoreSystem_RollBackElectronicProductsBinaryDataError;
            }

            set
            {
                _restoreSystem_RollBackElectronicProductsBinaryDataError = value;
                Changed("RestoreSystem_RollBackElectronicProductsBinaryDataError");
            }
        }

        /// <summary>
        /// Rolling back users failed. The name has no Error suffix, unlike the neighbouring
        /// rollback entries.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("An error occurred rolling back the users")]
        public string RestoreSystem_RollBackUsers
        {
            get
            {
                return _restoreSystem_RollBackUsers;
            }

            set
            {
                _restoreSystem_RollBackUsers = value;
                Changed("RestoreSystem_RollBackUsers");
            }
        }

        /// <summary>
        /// The property name says Delete while the default text speaks of rolling back the
        /// reseller. Callers choose it by name.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("An error occurred rolling back the reseller")]
        public string RestoreSystem_DeleteReseller
        {
            get
            {
                return _restoreSystem_DeleteReseller;
            }

            set
            {
                _restoreSystem_DeleteReseller = value;
                Changed("RestoreSystem_DeleteReseller");
            }
        }

        /// <summary>
        /// One of the two RestoreSytem_ entries. It covers a backup file that does not hold the
        /// system selected for restore.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("The backup file does not contain the system selected to restore it")]
        public string RestoreSytem_DifferentSystemInTheFileThanTheSelectedOne
        {
            get
            {
                return _restoreSytem_DifferentSystemInTheFileThanTheSelectedOne;
            }

            set
            {
                _restoreSytem_DifferentSystemInTheFileThanTheSelectedOne = value;
                Changed("RestoreSytem_DifferentSystemInTheFileThanTheSelectedOne");
            }
        }

        /// <summary>
        /// The other RestoreSytem_ entry. It covers the check for whether the system to restore
        /// already exists in the database.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("An error occurred checking if the system to restore exists in the database")]
        public string RestoreSytem_CheckingIsSystemExistInDB
        {
            get
            {
                return _restoreSytem_CheckingIsSystemExistInDB;
            }

            set
            {
                _restoreSytem_CheckingIsSystemExistInDB = value;
                Changed("RestoreSytem_CheckingIsSystemExistInDB");
            }
        }

        /// <summary>
        /// Restoring the CLIQ secure system information on the secure server failed.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("An error occurred restoring the CLIQ secure system information")]
        public string RestoreSystem_RestoringSystemInSecureServer
        {
            get
            {
                return _restoreSystem_RestoringSystemInSecureServer;
            }

            set
            {
                _restoreSystem_RestoringSystemInSecureServer = value;
                Changed("RestoreSystem_RestoringSystemInSecureServer");
            }
        }

        /// <summary>
        /// Updating the context data of the restore request on the secure server failed.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("An error occurred updating the context data in the request information")]
        public string RestoreSystem_UpdateContextDataRestoreRequestInSecureServer
        {
            get
            {
                return _restoreSystem_UpdateContextDataRestoreRequestInSecureServer;
            }

            set
            {
                _restoreSystem_UpdateContextDataRestoreRequestInSecureServer = value;
                Changed("RestoreSystem_UpdateContextDataRestoreRequestInSecureServer");
            }
        }

        /// <summary>
        /// Rolling back the CLIQ secure system information on the secure server failed.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("An error occurred rolling back the CLIQ secure system information")]
        public string RestoreSystem_RollbackSystemInSecureServer
        {
            get
            {
                return _restoreSystem_RollbackSystemInSecureServer;
            }

            set
            {
                _restoreSystem_RollbackSystemInSecureServer = value;
                Changed("RestoreSystem_RollbackSystemInSecureServer");
            }
        }

        /// <summary>
        /// The name is used as written in the field and the Changed literal. The default rejects a
        /// backup type not meant for this installation.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("It is not possible to restore this backup file ? the backup file type is not intended for this installation")]
        public string ProgramNoCompatibleWithTarge
        {
            get
            {
                return _programNoCompatibleWithTarge;
            }

            set
            {
                _programNoCompatibleWithTarge = value;
                Changed("ProgramNoCompatibleWithTarge");
            }
        }

        /// <summary>
        /// Similar in meaning to RestoreSytem_DifferentSystemInTheFileThanTheSelectedOne, but a
        /// separate key. The two are notified under different names.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("The system to restore is not contained in the backup file")]
        public string SystemToRestoreIsNotCommingInTheBackup
        {
            get
            {
                return _systemToRestoreIsNotCommingInTheBackup;
            }

            set
            {
                _systemToRestoreIsNotCommingInTheBackup = value;
                Changed("SystemToRestoreIsNotCommingInTheBackup");
            }
        }

        /// <summary>
        /// Fetching the system ID card information failed.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("An error occurred getting the system ID card information")]
        public string Entities_GettingSystemIDCardInfo_Error
        {
            get
            {
                return _entities_GettingSystemIDCardInfo_Error;
            }

            set
            {
                _entities_GettingSystemIDCardInfo_Error = value;
                Changed("Entities_GettingSystemIDCardInfo_Error");
            }
        }

        /// <summary>
        /// Restoring the system ID card information failed.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("An error occurred restoring the system ID card information")]
        public string Entities_RestoringSystemIDCardInfo_Error
        {
            get
            {
                return _entities_RestoringSystemIDCardInfo_Error;
            }

            set
            {
                _entities_RestoringSystemIDCardInfo_Error = value;
                Changed("Entities_RestoringSystemIDCardInfo_Error");
            }
        }

        /// <summary>
        /// Start of the label entries. Their defaults are captions such as this list's name.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("Rebuild Backup List")]
        public string RebuildBackupList
        {
            get
            {
                return _rebuildBackupList;
            }

            set
            {
                _rebuildBackupList = value;
                Changed("RebuildBackupList");
            }
        }

        /// <summary>
        /// Caption for who made a request.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("Requested by")]
        public string RequestedBy
        {
            get
            {
                return _requestedBy;
            }

            set
            {
                _requestedBy = value;
                Changed("RequestedBy");
            }
        }

        /// <summary>
        /// Caption for when a request was made.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("Requested at")]
        public string RequestedAt
        {
            get
            {
                return _requestedAt;
            }

            set
            {
                _requestedAt = value;
                Changed("RequestedAt");
            }
        }

        /// <summary>
        /// Caption "State". The longer property name keeps it distinct from any other state text in
        /// the program.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("State")]
        public string RebuildBackupListState
        {
            get
            {
                return _rebuildBackupListState;
            }

            set
            {
                _rebuildBackupListState = value;
                Changed("RebuildBackupListState");
            }
        }

        /// <summary>
        /// Caption for the count or list of added backups.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("Added backups")]
        public string AddedBackups
        {
            get
            {
                return _addedBackups;
            }

            set
            {
                _addedBackups = value;
                Changed("AddedBackups");
            }
        }

        /// <summary>
        /// Title caption for the backup list. Its default differs from RebuildBackupList, so the
        /// two are separate keys.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("Backups List")]
        public string RebuildBackupsListTitle
        {
            get
            {
                return _rebuildBackupsListTitle;
            }

            set
            {
                _rebuildBackupsListTitle = value;
                Changed("RebuildBackupsListTitle");
            }
        }

        /// <summary>
        /// Deleting a canceled restore request for a system failed. It follows the same
        /// store-then-notify setter as every other entry.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("An error occurrred deleting the canceled restore request created for this system")]
        public string DeletingCanceledRestoreRequest_Error
        {
            get
            {
                return _deletingCanceledRestoreRequest_Error;
            }

            set
            {
                _deletingCanceledRestoreRequest_Error = value;
                Changed("DeletingCanceledRestoreRequest_Error");
            }
        }

		/// <summary>
		/// Start of the RemotePD set. This is the out-of-range entry.
		/// </summary>
		[global::System.ComponentModel.DefaultValue("An error occurred getting a Remote PD, the index is out of range")]
		public string Entities_RemotePD_OutOfRange
		{
			get
			{
				return _entities_RemotePD_OutOfRange;
			}

			set
			{
				_entities_RemotePD_OutOfRange = value;
				Changed("Entities_RemotePD_OutOfRange");
			}
		}

		/// <summary>
		/// List selection entry for Remote PDs.
		/// </summary>
		[global::System.ComponentModel.DefaultValue("An error occurred selecting the Remote PD of the system")]
		public string Entities_SelectingRemotePDs_Error
		{
			get
			{
				return _entities_SelectingRemotePDs_Error;
			}

			set
			{
				_entities_SelectingRemotePDs_Error = value;
				Changed("Entities_SelectingRemotePDs_Error");
			}
		}

		/// <summary>
		/// Restore failure for a Remote PD.
		/// </summary>
		[global::System.ComponentModel.DefaultValue("An error occurred restoring an Remote PD")]
		public string Entities_RemotePD_NotRestored
		{
			get
			{
				return _entities_RemotePD_NotRestored;
			}

			set
			{
				_entities_RemotePD_NotRestored = value;
				Changed("Entities_RemotePD_NotRestored");
			}
		}

		/// <summary>
		/// Delete entry for Remote PDs during a restore, in the same RestoreSystem_ family as the
		/// other deletes.
		/// </summary>
		[global::System.ComponentModel.DefaultValue("An error occurred deleting Remote PD")]
		public string RestoreSystem_DeleteRemotePD
		{
			get
			{
				return _restoreSystem_DeleteRemotePD;
			}

			set
			{
				_restoreSystem_DeleteRemotePD = value;
				Changed("RestoreSystem_DeleteRemotePD");
			}
		}

		/// <summary>
		/// Fetch entry for a Remote PD. It completes the set of five RemotePD entries.
		/// </summary>
		[global::System.ComponentModel.DefaultValue("An error occurred getting a Remote PD")]
		public string Entities_GettingRemotePD_Error
		{
			get
			{
				return _entities_GettingRemotePD_Error;
			}

			set
			{
				_entities_GettingRemotePD_Error = value;
				Changed("Entities_GettingRemotePD_Error");
			}
		}

		/// <summary>
		/// Restore failure for a bootloader, the counterpart of
		/// Entities_BootloaderBySystem_OutOfRange and Entities_GettingBootloaderBySystem.
		/// </summary>
		[global::System.ComponentModel.DefaultValue("An error occurred restoring an Bootloader")]
		public string Entities_Bootloader_NotRestored
		{
			get
			{
				return _entities_Bootloader_NotRestored;
			}

			set
			{
				_entities_Bootloader_NotRestored = value;
				Changed("Entities_Bootloader_NotRestored");
			}
		}

		/// <summary>
		/// Rolling back bootloaders failed. This is the last entry, and like every other property
		/// its setter stores the value before calling Changed with its own name.
		/// </summary>
		[global::System.ComponentModel.DefaultValue("An error occurred rolling back the bootloaders")]
		public string RestoreSystem_RollBackBootloadersError
		{
			get
			{
				return _restoreSystem_RollBackBootloadersError;
			}

			set
			{
				_restoreSystem_RollBackBootloadersError = value;
				Changed("RestoreSystem_RollBackBootloadersError");
			}
		}
		#endregion Default values for strings
	}
}
