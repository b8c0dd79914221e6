/*
 * Holds one set of settable text properties, each carrying a user-facing error message about
 * backup import and restore, custom tasks, Remote PD validation and device operations, bootloader
 * and Remote PD records, electronic product import and export, and key programming. Every getter
 * returns its own private backing field, and every setter first stores the incoming value and then
 * calls Changed with the property's own name as a string literal. The DefaultValue attribute on
 * each property is metadata holding the default text; it does not assign the field itself. The
 * properties share no state with each other, so they can be read or set in any order.
 */
namespace Strings.SpecificStringGroups
{
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    
    
    public partial class StringGroup_CustomExceptions : StringGroupBase
    {
        /// <summary>
        /// Opens the paper-key and backup entries. As with every property below, designers or
        /// serializers that read DefaultValueAttribute treat the attribute text as the default,
        /// while the getter returns whatever was last assigned to the backing field.
        /// </summary>
        [DefaultValue("The paper keys process cannot be done because the OTP password length is not valid")]
        public string OnlineException_OnlineValidationPaperKeysOTPLenghtNotValidException
        {
            // Returns the backing field unchanged. There is no fallback to the DefaultValue text
            // here, so the attribute text reaches callers through this getter only if something
            // copies it into the field.
            get => _onlineException_OnlineValidationPaperKeysOTPLenghtNotValidException;
            set
            {
                // The store happens before Changed is called, so anything Changed does that reads
                // this property back sees the new text rather than the old one.
                _onlineException_OnlineValidationPaperKeysOTPLenghtNotValidException = value;
                // The literal must equal the property name exactly. A rename that does not also
                // edit this string leaves Changed receiving a name that no longer matches any
                // property here. No equality check comes first, so reassigning the same text still
                // calls Changed.
                Changed("OnlineException_OnlineValidationPaperKeysOTPLenghtNotValidException");
            }
        }
        /// <summary>
        /// Paper-key validation text. The setter performs no checks, so a null assignment is kept
        /// as null and Changed is still called with this property's name.
        /// </summary>
        [DefaultValue("The paper keys are not valid")]
        public string CLIQAPIException_CLIQAPIPaperKeysNotValidException
        {
            get => _cLIQAPIException_CLIQAPIPaperKeysNotValidException;
            set
            {
                _cLIQAPIException_CLIQAPIPaperKeysNotValidException = value;
                Changed("CLIQAPIException_CLIQAPIPaperKeysNotValidException");
            }
        }
        /// <summary>
        /// First of the backup-import entries. The entries that follow name the stage that failed:
        /// the header, a non-backup header, system information, groups, system keys and crypto key
        /// generation. Each stage therefore carries its own wording.
        /// </summary>
        [DefaultValue("There was an error importing the CLIQ secure information")]
        public string CLIQAPIException_CLIQAPIImportFromBackupException
        {
            get => _cLIQAPIException_CLIQAPIImportFromBackupException;
            set
            {
                _cLIQAPIException_CLIQAPIImportFromBackupException = value;
                Changed("CLIQAPIException_CLIQAPIImportFromBackupException");
            }
        }
        /// <summary>
        /// Header read failure. It is kept apart from the next entry, whose default covers a header
        /// that is read but reports that the data is not a backup, so the two cases can be worded
        /// differently.
        /// </summary>
        [DefaultValue("There was an error while importing the CLIQ Secure Information header")]
        public string CLIQAPIException_CLIQAPIImportHeaderException
        {
            get => _cLIQAPIException_CLIQAPIImportHeaderException;
            set
            {
                _cLIQAPIException_CLIQAPIImportHeaderException = value;
                Changed("CLIQAPIException_CLIQAPIImportHeaderException");
            }
        }
        /// <summary>
        /// The default reports a content mismatch rather than a read error, unlike the header entry
        /// above.
        /// </summary>
        [DefaultValue("The CLIQ information attempting to be imported does not belong to a backup file")]
        public string CLIQAPIException_CLIQAPIImportHeaderSaysItIsNotBackupFileException
        {
            get => _cLIQAPIException_CLIQAPIImportHeaderSaysItIsNotBackupFileException;
            set
            {
                _cLIQAPIException_CLIQAPIImportHeaderSaysItIsNotBackupFileException = value;
                Changed("CLIQAPIException_CLIQAPIImportHeaderSaysItIsNotBackupFileException");
            }
        }
        [DefaultValue("There was an error importing the CLIQ system information")]
        public string CLIQAPIException_CLIQAPIImportSystemInformationCannotBeImportedFromBackupException
        {
            get => _cLIQAPIException_CLIQAPIImportSystemInformationCannotBeImportedFromBackupException;
            set
            {
                // Example: setting this to a translated text T stores T and calls Changed with
                // this name. The next get returns T, while the DefaultValue attribute still
                // reports the original default.
                _cLIQAPIException_CLIQAPIImportSystemInformationCannotBeImportedFromBackupException = value;
                Changed("CLIQAPIException_CLIQAPIImportSystemInformationCannotBeImportedFromBackupException");
            }
        }
        /// <summary>
        /// Groups stage of a restore. The getter reads the same field the setter writes, so no
        /// cached copy has to be refreshed when the text changes.
        /// </summary>
        [DefaultValue("There was an error restoring the CLIQ groups information")]
        public string CLIQAPIException_CLIQAPIImportGroupsCannotBeImportedFromBackupException
        {
            get => _cLIQAPIException_CLIQAPIImportGroupsCannotBeImportedFromBackupException;
            set
            {
                _cLIQAPIException_CLIQAPIImportGroupsCannotBeImportedFromBackupException = value;
                Changed("CLIQAPIException_CLIQAPIImportGroupsCannotBeImportedFromBackupException");
            }
        }
        [DefaultValue("There was an error restoring the CLIQ system keys information")]
        public string CLIQAPIException_CLIQAPIImportSystemKeysCannotBeImportedFromBackupException
        {
            get => _cLIQAPIException_CLIQAPIImportSystemKeysCannotBeImportedFromBackupException;
            set
            {
                // Replacing the text affects only later reads. A message already taken from the
                // getter and held elsewhere keeps the old string, because .NET strings are
                // immutable.
                _cLIQAPIException_CLIQAPIImportSystemKeysCannotBeImportedFromBackupException = value;
                Changed("CLIQAPIException_CLIQAPIImportSystemKeysCannotBeImportedFromBackupException");
            }
        }
        /// <summary>
        /// Crypto key generation during restore. The attribute argument must be a compile-time
        /// constant, so the default cannot name a particular key or backup.
        /// </summary>
        [DefaultValue("There was an error generating the crypto keys for the CLIQ information")]
        public string CLIQAPIException_CLIQAPIImportCryptoKeysCannotBeGeneratedWhenRestoringBackupException
        {
            get => _cLIQAPIException_CLIQAPIImportCryptoKeysCannotBeGeneratedWhenRestoringBackupException;
            set
            {
                _cLIQAPIException_CLIQAPIImportCryptoKeysCannotBeGeneratedWhenRestoringBackupException = value;
                Changed("CLIQAPIException_CLIQAPIImportCryptoKeysCannotBeGeneratedWhenRestoringBackupException");
            }
        }
        /// <summary>
        /// Start of the custom-task entries: an invalid task type, rebuild state, rebuild already
        /// in progress, request creation, lookup and data validity. Each entry has its own key for
        /// Changed.
        /// </summary>
        [DefaultValue("An error occurred because the custom task type is not valid")]
        public string OnlineException_CustomTaskTypeNotValidException
        {
            get => _onlineException_CustomTaskTypeNotValidException;
            set
            {
                _onlineException_CustomTaskTypeNotValidException = value;
                Changed("OnlineException_CustomTaskTypeNotValidException");
            }
        }
        /// <summary>
        /// Rebuild-state validation text. An empty string is also a valid assignment and is
        /// returned unchanged, since the setter performs no checks.
        /// </summary>
        [DefaultValue("Rebuild Backup List Information state is not valid.")]
        public string OnlineException_CustomTaskRebuildBackupListStateNotValidException
        {
            get => _onlineException_CustomTaskRebuildBackupListStateNotValidException;
            set
            {
                _onlineException_CustomTaskRebuildBackupListStateNotValidException = value;
                Changed("OnlineException_CustomTaskRebuildBackupListStateNotValidException");
            }
        }
        /// <summary>
        /// Pairs with the entry below. This one covers a rebuild already running; the next covers a
        /// rebuild request that could not be created, so the two failures carry separate text.
        /// </summary>
        [DefaultValue("The rebuild of the backups list is already in progress")]
        public string OnlineException_CustomTaskRebuildBackupListAlreadyInProgressException
        {
            get => _onlineException_CustomTaskRebuildBackupListAlreadyInProgressException;
            set
            {
                _onlineException_CustomTaskRebuildBackupListAlreadyInProgressException = value;
                Changed("OnlineException_CustomTaskRebuildBackupListAlreadyInProgressException");
            }
        }
        [DefaultValue("The Rebuild Backups List request cannot be created")]
        public string OnlineException_CustomTaskRebuildBackupListCustomTaskCannotBeCreatedException
        {
            get => _onlineException_CustomTaskRebuildBackupListCustomTaskCannotBeCreatedException;
            set
            {
                // Every assignment reaches Changed, so a caller that sets many texts in a loop
                // causes one Changed call per assignment, even where the value does not differ.
                _onlineException_CustomTaskRebuildBackupListCustomTaskCannotBeCreatedException = value;
                Changed("OnlineException_CustomTaskRebuildBackupListCustomTaskCannotBeCreatedException");
            }
        }
        /// <summary>
        /// Lookup failure for custom task information. It is distinct from the next entry, whose
        /// default covers task data that is found but not valid.
        /// </summary>
        [DefaultValue("The custom task information cannot be found")]
        public string OnlineException_CustomTaskCannotBeFoundException
        {
            get => _onlineException_CustomTaskCannotBeFoundException;
            set
            {
                _onlineException_CustomTaskCannotBeFoundException = value;
                Changed("OnlineException_CustomTaskCannotBeFoundException");
            }
        }
        [DefaultValue("The custom task data is not valid")]
        public string OnlineException_CustomTaskDataNotValidException
        {
            get => _onlineException_CustomTaskDataNotValidException;
            set
            {
                _onlineException_CustomTaskDataNotValidException = value;
                Changed("OnlineException_CustomTaskDataNotValidException");
            }
        }
        /// <summary>
        /// Reader-side failure text. Its key starts with TransceiverReaderException_ rather than
        /// the OnlineException_ prefix of its neighbours, so code that selects keys by prefix will
        /// not find it among those.
        /// </summary>
        [DefaultValue("There was an error while reading the custom task data")]
        public string TransceiverReaderException_TransceiverReaderCustomTaskException
        {
            get => _transceiverReaderException_TransceiverReaderCustomTaskException;
            set
            {
                _transceiverReaderException_TransceiverReaderCustomTaskException = value;
                Changed("TransceiverReaderException_TransceiverReaderCustomTaskException");
            }
        }
        /// <summary>
        /// This property name has no Exception suffix, unlike most here, so any code that looks it
        /// up by name must use the name exactly as written.
        /// </summary>
        [DefaultValue("The complete list of backup files cannot be read")]
        public string OnlineException_BackupStorageCompleteFileListCannotBeRead
        {
            get => _onlineException_BackupStorageCompleteFileListCannotBeRead;
            set
            {
                _onlineException_BackupStorageCompleteFileListCannotBeRead = value;
                Changed("OnlineException_BackupStorageCompleteFileListCannotBeRead");
            }
        }
        /// <summary>
        /// Restore validation for a system that already has a pending backup request. It also lacks
        /// the Exception suffix, and its Changed literal matches that shorter form.
        /// </summary>
        [DefaultValue("It is not possible to do the restore of the system because a request backup of this system exists")]
        public string OnlineException_ValidationRestoreBackupsSystemRequestExists
        {
            get => _onlineException_ValidationRestoreBackupsSystemRequestExists;
            set
            {
                _onlineException_ValidationRestoreBackupsSystemRequestExists = value;
                Changed("OnlineException_ValidationRestoreBackupsSystemRequestExists");
            }
        }
        /// <summary>
        /// Unlike its neighbours, this key has no exception prefix. Its default ends with a colon
        /// and lists no characters, so the allowed characters must be shown alongside it by
        /// whatever displays the text.
        /// </summary>
        [DefaultValue("The following characters are allowed:")]
        public string EnterTheCorrectWords
        {
            get => _enterTheCorrectWords;
            set
            {
                _enterTheCorrectWords = value;
                Changed("EnterTheCorrectWords");
            }
        }
        /// <summary>
        /// Start of the Remote PD validation entries. The Changed literal repeats the REmotePDs
        /// spelling of the property name, and any lookup by name must use that same spelling.
        /// </summary>
        [DefaultValue("An error occurred because the Remote PD ID is not valid")]
        public string OnlineException_OnlineValidationREmotePDsIDRemotePDNotValidException
        {
            get => _onlineException_OnlineValidationREmotePDsIDRemotePDNotValidException;
            set
            {
                _onlineException_OnlineValidationREmotePDsIDRemotePDNotValidException = value;
                Changed("OnlineException_OnlineValidationREmotePDsIDRemotePDNotValidException");
            }
        }
        /// <summary>
        /// ID field validation. It is separate from the entry above, whose default refers to the
        /// Remote PD ID itself rather than to a field.
        /// </summary>
        [DefaultValue("An error occurred because the ID field is not valid")]
        public string OnlineException_OnlineValidationRemotePDsIDFieldNotValidException
        {
            get => _onlineException_OnlineValidationRemotePDsIDFieldNotValidException;
            set
            {
                _onlineException_OnlineValidationRemotePDsIDFieldNotValidException = value;
                Changed("OnlineException_OnlineValidationRemotePDsIDFieldNotValidException");
            }
        }
        /// <summary>
        /// Already-programmed check for Remote PDs. The last entry in this class covers a similar
        /// already-programmed condition for electronic keys under a different key.
        /// </summary>
        [DefaultValue("The Remote PD cannot be programmed because it is already programmed")]
        public string OnlineException_OnlineValidationRemotePDsIsAlreadyProgrammedException
        {
            get => _onlineException_OnlineValidationRemotePDsIsAlreadyProgrammedException;
            set
            {
                _onlineException_OnlineValidationRemotePDsIsAlreadyProgrammedException = value;
                Changed("OnlineException_OnlineValidationRemotePDsIsAlreadyProgrammedException");
            }
        }
        /// <summary>
        /// The default states where Remote PDs may be created, but the property holds only the
        /// message and performs no check of its own.
        /// </summary>
        [DefaultValue("Remote PDs can only be created in systems that will be exported to the CLIQ Web Manager")]
        public string OnlineException_OnlineValidationRemotePDsRemotePDsCanOnlyExistInCWMSystemsException
        {
            get => _onlineException_OnlineValidationRemotePDsRemotePDsCanOnlyExistInCWMSystemsException;
            set
            {
                _onlineException_OnlineValidationRemotePDsRemotePDsCanOnlyExistInCWMSystemsException = value;
                Changed("OnlineException_OnlineValidationRemotePDsRemotePDsCanOnlyExistInCWMSystemsException");
            }
        }
        /// <summary>
        /// API version check. The attribute text is fixed at compile time, so it cannot include the
        /// actual or required version number.
        /// </summary>
        [DefaultValue("The Remote PD Programming API version is too old to be used for programming")]
        public string OnlineException_OnlineValidationRemotePDsAPITooOldException
        {
            get => _onlineException_OnlineValidationRemotePDsAPITooOldException;
            set
            {
                _onlineException_OnlineValidationRemotePDsAPITooOldException = value;
                Changed("OnlineException_OnlineValidationRemotePDsAPITooOldException");
            }
        }
        /// <summary>
        /// Start of the Remote PD device-operation entries: identity, version, wipe, existence
        /// check, creation, firmware and bootloader download, identity programming, MAC address,
        /// serial number and bootloader version. Each has separate text.
        /// </summary>
        [DefaultValue("There was an error trying to get the Remote PD Identity")]
        public string CLIQAPIException_RemotePD_GetPIDException
        {
            get => _cLIQAPIException_RemotePD_GetPIDException;
            set
            {
                _cLIQAPIException_RemotePD_GetPIDException = value;
                Changed("CLIQAPIException_RemotePD_GetPIDException");
            }
        }
        [DefaultValue("There was an error trying to get the Remote PD version Information")]
        public string CLIQAPIException_RemotePD_GetVersionException
        {
            get => _cLIQAPIException_RemotePD_GetVersionException;
            set
            {
                // Field and literal both use the RemotePD_GetVersion form; editing one without the
                // other would break the match between the stored property and the name given to
                // Changed.
                _cLIQAPIException_RemotePD_GetVersionException = value;
                Changed("CLIQAPIException_RemotePD_GetVersionException");
            }
        }
        [DefaultValue("There was an error trying to wipe the Remote PD")]
        public string CLIQAPIException_RemotePD_WipeException
        {
            get => _cLIQAPIException_RemotePD_WipeException;
            set
            {
                // If Changed throws, the new text is already stored, because the assignment runs
                // first and is not undone.
                _cLIQAPIException_RemotePD_WipeException = value;
                Changed("CLIQAPIException_RemotePD_WipeException");
            }
        }
        /// <summary>
        /// The existence-check and creation entries use RemotePDsManager in their names, while the
        /// neighbouring device entries use the RemotePD_ form.
        /// </summary>
        [DefaultValue("There was an error checking if the Remote PD exists")]
        public string CLIQAPIException_CLIQAPIRemotePDsManagerCheckExistsRemotePDException
        {
            get => _cLIQAPIException_CLIQAPIRemotePDsManagerCheckExistsRemotePDException;
            set
            {
                _cLIQAPIException_CLIQAPIRemotePDsManagerCheckExistsRemotePDException = value;
                Changed("CLIQAPIException_CLIQAPIRemotePDsManagerCheckExistsRemotePDException");
            }
        }
        [DefaultValue("There was an error trying to create the Remote PD")]
        public string CLIQAPIException_CLIQAPIRemotePDsManagerCreateRemotePDException
        {
            get => _cLIQAPIException_CLIQAPIRemotePDsManagerCreateRemotePDException;
            set
            {
                _cLIQAPIException_CLIQAPIRemotePDsManagerCreateRemotePDException = value;
                Changed("CLIQAPIException_CLIQAPIRemotePDsManagerCreateRemotePDException");
            }
        }
        /// <summary>
        /// Firmware and bootloader download failures use separate keys, so assigning a new text to
        /// one never changes the other.
        /// </summary>
        [DefaultValue("There was an error while trying to download the Remote PD Firmware")]
        public string CLIQAPIException_RemotePD_DownloadFirmwareException
        {
            get => _cLIQAPIException_RemotePD_DownloadFirmwareException;
            set
            {
                _cLIQAPIException_RemotePD_DownloadFirmwareException = value;
                Changed("CLIQAPIException_RemotePD_DownloadFirmwareException");
            }
        }
        [DefaultValue("There was a problem trying to dowlnoad the bootloader")]
        public string CLIQAPIException_RemotePD_DownloadBootloaderException
        {
            get => _cLIQAPIException_RemotePD_DownloadBootloaderException;
            set
            {
                _cLIQAPIException_RemotePD_DownloadBootloaderException = value;
                Changed("CLIQAPIException_RemotePD_DownloadBootloaderException");
            }
        }
        /// <summary>
        /// The key name refers to programming with a config file, while the default refers to
        /// identity. Lookups go by the name, which is what Changed receives.
        /// </summary>
        [DefaultValue("There was an error trying to program the idenitity of the Remote PD")]
        public string CLIQAPIException_RemotePD_ProgramRemotePDWithConfigFileException
        {
            get => _cLIQAPIException_RemotePD_ProgramRemotePDWithConfigFileException;
            set
            {
                _cLIQAPIException_RemotePD_ProgramRemotePDWithConfigFileException = value;
                Changed("CLIQAPIException_RemotePD_ProgramRemotePDWithConfigFileException");
            }
        }
        /// <summary>
        /// MAC address and serial number read failures are separate entries, so each read can
        /// report its own message.
        /// </summary>
        [DefaultValue("Error trying to retrieve the MAC Address from the Remote PD")]
        public string CLIQAPIException_RemotePD_GetMACAddressException
        {
            get => _cLIQAPIException_RemotePD_GetMACAddressException;
            set
            {
                _cLIQAPIException_RemotePD_GetMACAddressException = value;
                Changed("CLIQAPIException_RemotePD_GetMACAddressException");
            }
        }
        [DefaultValue("Error trying to retrieve the serial number from the Remote PD")]
        public string CLIQAPIException_RemotePD_GetSerialNumberException
        {
            get => _cLIQAPIException_RemotePD_GetSerialNumberException;
            set
            {
                _cLIQAPIException_RemotePD_GetSerialNumberException = value;
                Changed("CLIQAPIException_RemotePD_GetSerialNumberException");
            }
        }
        /// <summary>
        /// Bootloader version read failure. It differs from the bootloader download entry above in
        /// both key and default text.
        /// </summary>
        [DefaultValue("There was an error trying to read the Remote PD bootloader version")]
        public string CLIQAPIException_RemotePD_GetBootloaderVersionException
        {
            get => _cLIQAPIException_RemotePD_GetBootloaderVersionException;
            set
            {
                _cLIQAPIException_RemotePD_GetBootloaderVersionException = value;
                Changed("CLIQAPIException_RemotePD_GetBootloaderVersionException");
            }
        }
        /// <summary>
        /// Two Remote PD export failures follow: the ToManager form here and the ToBackup form
        /// next. Their names differ only in the ending, so care is needed to edit the matching
        /// field and Changed literal of the right one.
        /// </summary>
        [DefaultValue("There was an error exporting the Remote PDs information")]
        public string CLIQAPIException_CLIQAPIExportNotPossibleToGetTheRemotePDsToExportToManagerException
        {
            get => _cLIQAPIException_CLIQAPIExportNotPossibleToGetTheRemotePDsToExportToManagerException;
            set
            {
                _cLIQAPIException_CLIQAPIExportNotPossibleToGetTheRemotePDsToExportToManagerException = value;
                Changed("CLIQAPIException_CLIQAPIExportNotPossibleToGetTheRemotePDsToExportToManagerException");
            }
        }
        [DefaultValue("There was an error selecting the Remnote PDs that will be exported")]
        public string CLIQAPIException_CLIQAPIExportNotPossibleToGetTheRemotePDsToExportToBackupException
        {
            get => _cLIQAPIException_CLIQAPIExportNotPossibleToGetTheRemotePDsToExportToBackupException;
            set
            {
                _cLIQAPIException_CLIQAPIExportNotPossibleToGetTheRemotePDsToExportToBackupException = value;
                Changed("CLIQAPIException_CLIQAPIExportNotPossibleToGetTheRemotePDsToExportToBackupException");
            }
        }
        /// <summary>
        /// Second restore-validation text, after the pending-request one. Its default is two
        /// sentences, the longest in this class, and adds an instruction to the user besides the
        /// cause.
        /// </summary>
        [DefaultValue("It is not possible to do the restore of the system because the requester user is still working with a system. Please close any system before do a restore")]
        public string OnlineException_ValidationRestoreUserCannotRequestSystemRestoreBecaseWorkingWithASystem
        {
            get => _onlineException_ValidationRestoreUserCannotRequestSystemRestoreBecaseWorkingWithASystem;
            set
            {
                _onlineException_ValidationRestoreUserCannotRequestSystemRestoreBecaseWorkingWithASystem = value;
                Changed("OnlineException_ValidationRestoreUserCannotRequestSystemRestoreBecaseWorkingWithASystem");
            }
        }
        /// <summary>
        /// Lookup failure in the prepared Remote PD list. The next two entries cover a marking
        /// update that fails and a Remote PD that is not prepared.
        /// </summary>
        [DefaultValue("This Remote PD is not found in the prepared Remote PDs list")]
        public string CLIQAPIException_CLIQAPISerialNoMACAddressEncryptionKeysNotFoundException
        {
            get => _cLIQAPIException_CLIQAPISerialNoMACAddressEncryptionKeysNotFoundException;
            set
            {
                _cLIQAPIException_CLIQAPISerialNoMACAddressEncryptionKeysNotFoundException = value;
                Changed("CLIQAPIException_CLIQAPISerialNoMACAddressEncryptionKeysNotFoundException");
            }
        }
        /// <summary>
        /// The key combines the secure server, preparation, serial number and MAC address terms;
        /// its Changed literal must repeat the whole name unchanged.
        /// </summary>
        [DefaultValue("There was an error while trying to update the marking of the Remote PD")]
        public string OnlineException_OnlineSecureServerCLIQPreparationSerialNoMACAddressMarkingCannotBeUpdatedException
        {
            get => _onlineException_OnlineSecureServerCLIQPreparationSerialNoMACAddressMarkingCannotBeUpdatedException;
            set
            {
                _onlineException_OnlineSecureServerCLIQPreparationSerialNoMACAddressMarkingCannotBeUpdatedException = value;
                Changed("OnlineException_OnlineSecureServerCLIQPreparationSerialNoMACAddressMarkingCannotBeUpdatedException");
            }
        }
        /// <summary>
        /// Not-prepared validation. It pairs with the next entry, which covers a Remote PD whose
        /// preparation data cannot be found in the encryption key mapping.
        /// </summary>
        [DefaultValue("The Remote PD cannot be programmed because it is not prepared. ")]
        public string OnlineException_OnlineValidationRemotePDsRemotePDIsNotPreparedException
        {
            get => _onlineException_OnlineValidationRemotePDsRemotePDIsNotPreparedException;
            set
            {
                _onlineException_OnlineValidationRemotePDsRemotePDIsNotPreparedException = value;
                Changed("OnlineException_OnlineValidationRemotePDsRemotePDIsNotPreparedException");
            }
        }
        [DefaultValue("The information generated when this Remote PD has been prepared cannot be found.")]
        public string OnlineException_OnlineValidationRemotePDsRemotePDIsNotFoundInEncryptionKeysMappingException
        {
            get => _onlineException_OnlineValidationRemotePDsRemotePDIsNotFoundInEncryptionKeysMappingException;
            set
            {
                _onlineException_OnlineValidationRemotePDsRemotePDIsNotFoundInEncryptionKeysMappingException = value;
                Changed("OnlineException_OnlineValidationRemotePDsRemotePDIsNotFoundInEncryptionKeysMappingException");
            }
        }
        /// <summary>
        /// The list and lock-chart concurrency texts are separate keys under the
        /// UIModelBaseException_ prefix. Both defaults ask the user to refresh: this one a list,
        /// the next one the related lists.
        /// </summary>
        [DefaultValue("The data could not be available now; another person has changed it. Please refresh list and check again.")]
        public string UIModelBaseException_ConcurrencyListException
        {
            get => _uIModelBaseException_ConcurrencyListException;
            set
            {
                _uIModelBaseException_ConcurrencyListException = value;
                Changed("UIModelBaseException_ConcurrencyListException");
            }
        }
        [DefaultValue("The data could not be available now; another person has changed it. Please refresh the related lists and check again. again.")]
        public string UIModelBaseException_ConcurrencyLockChartException
        {
            get => _uIModelBaseException_ConcurrencyLockChartException;
            set
            {
                _uIModelBaseException_ConcurrencyLockChartException = value;
                Changed("UIModelBaseException_ConcurrencyLockChartException");
            }
        }
        /// <summary>
        /// Start of the bootloader record entries: lookup, create, delete and update. There are
        /// three blocked-delete entries and three blocked-update entries that name what the
        /// bootloader is assigned to.
        /// </summary>
        [DefaultValue("The bootloader was not found")]
        public string EntityException_BootloaderNotFoundException
        {
            get => _entityException_BootloaderNotFoundException;
            set
            {
                _entityException_BootloaderNotFoundException = value;
                Changed("EntityException_BootloaderNotFoundException");
            }
        }
        [DefaultValue("An error occurred while creating the bootloader")]
        public string EntityException_BootloadersNotCreatedException
        {
            get => _entityException_BootloadersNotCreatedException;
            set
            {
                _entityException_BootloadersNotCreatedException = value;
                Changed("EntityException_BootloadersNotCreatedException");
            }
        }
        [DefaultValue("An error occurred while deleting the bootloader")]
        public string EntityException_BootloadersNotDeletedException
        {
            get => _entityException_BootloadersNotDeletedException;
            set
            {
                _entityException_BootloadersNotDeletedException = value;
                Changed("EntityException_BootloadersNotDeletedException");
            }
        }
        /// <summary>
        /// The three blocked-delete entries mirror the three blocked-update entries further down:
        /// electronic product, pre-selected electronic product and preparation, in the same order.
        /// </summary>
        [DefaultValue("The bootloader can not be deleted because is assigned to an electronic product")]
        public string EntityException_BootloadersNotDeletedIsAssignedException
        {
            get => _entityException_BootloadersNotDeletedIsAssignedException;
            set
            {
                _entityException_BootloadersNotDeletedIsAssignedException = value;
                Changed("EntityException_BootloadersNotDeletedIsAssignedException");
            }
        }
        [DefaultValue("The bootloader can not be deleted because is assigned to a pre-selected electronic product")]
        public string EntityException_BootloadersNotDeletedIsAssignedForPreSelectedException
        {
            get => _entityException_BootloadersNotDeletedIsAssignedForPreSelectedException;
            set
            {
                // The PreSelected spelling in this literal must match the property name exactly,
                // as it does in the update counterpart below.
                _entityException_BootloadersNotDeletedIsAssignedForPreSelectedException = value;
                Changed("EntityException_BootloadersNotDeletedIsAssignedForPreSelectedException");
            }
        }
        [DefaultValue("The bootloader can not be deleted because is assigned for CLIQ preparation")]
        public string EntityException_BootloadersNotDeletedIsAssignedForCLIQPreparationException
        {
            get => _entityException_BootloadersNotDeletedIsAssignedForCLIQPreparationException;
            set
            {
                _entityException_BootloadersNotDeletedIsAssignedForCLIQPreparationException = value;
                Changed("EntityException_BootloadersNotDeletedIsAssignedForCLIQPreparationException");
            }
        }
        /// <summary>
        /// Failure creating the bootloader binary data. It is kept apart from creating the
        /// bootloader record itself, which has its own entry above.
        /// </summary>
        [DefaultValue("An error occurred while creating the bootloader binary data")]
        public string EntityException_BootloadersBinaryDataNotCreatedException
        {
            get => _entityException_BootloadersBinaryDataNotCreatedException;
            set
            {
                _entityException_BootloadersBinaryDataNotCreatedException = value;
                Changed("EntityException_BootloadersBinaryDataNotCreatedException");
            }
        }
        /// <summary>
        /// This default describes a two-step failure, a delete that went wrong and binary data that
        /// could not be put back, rather than a single failed step.
        /// </summary>
        [DefaultValue("There was an error while deleting the bootloader and it has not been possible to restore the bootloader binary data")]
        public string EntityException_BootloadersBinaryCannotBeRestoredIntoTheSecureServerException
        {
            get => _entityException_BootloadersBinaryCannotBeRestoredIntoTheSecureServerException;
            set
            {
                _entityException_BootloadersBinaryCannotBeRestoredIntoTheSecureServerException = value;
                Changed("EntityException_BootloadersBinaryCannotBeRestoredIntoTheSecureServerException");
            }
        }
        /// <summary>
        /// First of the blocked-update entries, matching the blocked-delete entry for an assigned
        /// electronic product.
        /// </summary>
        [DefaultValue("The bootloader can not be updated because it is assigned to an electronic product")]
        public string EntityException_BootloadersNotUpdatedIsAssignedException
        {
            get => _entityException_BootloadersNotUpdatedIsAssignedException;
            set
            {
                _entityException_BootloadersNotUpdatedIsAssignedException = value;
                Changed("EntityException_BootloadersNotUpdatedIsAssignedException");
            }
        }
        [DefaultValue("The bootloader can not be updated because it is assigned to a preselected electronic product")]
        public string EntityException_BootloadersNotUpdatedIsAssignedForPreSelectedException
        {
            get => _entityException_BootloadersNotUpdatedIsAssignedForPreSelectedException;
            set
            {
                _entityException_BootloadersNotUpdatedIsAssignedForPreSelectedException = value;
                Changed("EntityException_BootloadersNotUpdatedIsAssignedForPreSelectedException");
            }
        }
        /// <summary>
        /// Update blocked by preparation use, the update counterpart of the blocked-delete entry
        /// for preparation.
        /// </summary>
        [DefaultValue("The bootloader can not be updated because it is assigned to CLIQ preparation")]
        public string EntityException_BootloadersNotUpdatedIsAssignedForCLIQPreparationException
        {
            get => _entityException_BootloadersNotUpdatedIsAssignedForCLIQPreparationException;
            set
            {
                _entityException_BootloadersNotUpdatedIsAssignedForCLIQPreparationException = value;
                Changed("EntityException_BootloadersNotUpdatedIsAssignedForCLIQPreparationException");
            }
        }
        /// <summary>
        /// General update failure, used apart from the three assignment-specific update entries
        /// above.
        /// </summary>
        [DefaultValue("An error occurred while updating the bootloader")]
        public string EntityException_BootloadersNotUpdatedException
        {
            get => _entityException_BootloadersNotUpdatedException;
            set
            {
                _entityException_BootloadersNotUpdatedException = value;
                Changed("EntityException_BootloadersNotUpdatedException");
            }
        }
        /// <summary>
        /// Start of the Remote PD record entries: lookup, create, delete blocked after publishing,
        /// delete and update.
        /// </summary>
        [DefaultValue("The Remote PD was not found")]
        public string EntityException_RemotePDNotFoundException
        {
            get => _entityException_RemotePDNotFoundException;
            set
            {
                _entityException_RemotePDNotFoundException = value;
                Changed("EntityException_RemotePDNotFoundException");
            }
        }
        [DefaultValue("An error occurred while creating the Remote PD")]
        public string EntityException_RemotePDNotCreatedException
        {
            get => _entityException_RemotePDNotCreatedException;
            set
            {
                _entityException_RemotePDNotCreatedException = value;
                Changed("EntityException_RemotePDNotCreatedException");
            }
        }
        /// <summary>
        /// The key name speaks of export while the default speaks of publishing. The name is what
        /// Changed and any name-based lookup use.
        /// </summary>
        [DefaultValue("The Remote PD can not be deleted because the system has already been published")]
        public string EntityException_RemotePDHasBeenAlreadyExportedException
        {
            get => _entityException_RemotePDHasBeenAlreadyExportedException;
            set
            {
                _entityException_RemotePDHasBeenAlreadyExportedException = value;
                Changed("EntityException_RemotePDHasBeenAlreadyExportedException");
            }
        }
        [DefaultValue("An error occurred while deleting the Remote PD")]
        public string EntityException_RemotePDNotDeletedException
        {
            get => _entityException_RemotePDNotDeletedException;
            set
            {
                _entityException_RemotePDNotDeletedException = value;
                Changed("EntityException_RemotePDNotDeletedException");
            }
        }
        [DefaultValue("An error occurred while updating the Remote PD")]
        public string EntityException_RemotePDNotUpdatedException
        {
            get => _entityException_RemotePDNotUpdatedException;
            set
            {
                _entityException_RemotePDNotUpdatedException = value;
                Changed("EntityException_RemotePDNotUpdatedException");
            }
        }
        /// <summary>
        /// Firmware downgrade refusal. The text states the rule, but the property holds only the
        /// message and compares no versions.
        /// </summary>
        [DefaultValue("The firmware can not be downloaded into the element because that would result in a downgrade and this is not allowed")]
        public string OnlineException_ProgrammingReviveOnlyDownloaderWillBeFirmwareDowngradeException
        {
            get => _onlineException_ProgrammingReviveOnlyDownloaderWillBeFirmwareDowngradeException;
            set
            {
                _onlineException_ProgrammingReviveOnlyDownloaderWillBeFirmwareDowngradeException = value;
                Changed("OnlineException_ProgrammingReviveOnlyDownloaderWillBeFirmwareDowngradeException");
            }
        }
        /// <summary>
        /// Generation of the Remote PD identity group failed. This is a programming-stage entry
        /// under the OnlineException_ prefix, unlike the record entries above it.
        /// </summary>
        [DefaultValue("The remote PD CLIQ identity group could not be generated")]
        public string OnlineException_ProgrammingErrorGeneratingRemotePDCLIQIdentityException
        {
            get => _onlineException_ProgrammingErrorGeneratingRemotePDCLIQIdentityException;
            set
            {
                _onlineException_ProgrammingErrorGeneratingRemotePDCLIQIdentityException = value;
                Changed("OnlineException_ProgrammingErrorGeneratingRemotePDCLIQIdentityException");
            }
        }
        /// <summary>
        /// Electronic product export and import failures. The validation entry after them covers
        /// export options that are not valid.
        /// </summary>
        [DefaultValue("An error occurred exporting the selected electronic products")]
        public string EntityException_ElectronicProductNotExportedException
        {
            get => _entityException_ElectronicProductNotExportedException;
            set
            {
                _entityException_ElectronicProductNotExportedException = value;
                Changed("EntityException_ElectronicProductNotExportedException");
            }
        }
        [DefaultValue("An error occurred importing the electronic products file")]
        public string EntityException_ElectronicProductNotImportedException
        {
            get => _entityException_ElectronicProductNotImportedException;
            set
            {
                _entityException_ElectronicProductNotImportedException = value;
                Changed("EntityException_ElectronicProductNotImportedException");
            }
        }
        /// <summary>
        /// The prefix is spelled OnlineExcpetion_, and the Changed literal repeats that spelling,
        /// so any lookup by name must use it too.
        /// </summary>
        [DefaultValue("The electronic products export options are not valid")]
        public string OnlineExcpetion_OnlineValidationElectronicProductsExportOptionsNotValidException
        {
            get => _onlineExcpetion_OnlineValidationElectronicProductsExportOptionsNotValidException;
            set
            {
                _onlineExcpetion_OnlineValidationElectronicProductsExportOptionsNotValidException = value;
                Changed("OnlineExcpetion_OnlineValidationElectronicProductsExportOptionsNotValidException");
            }
        }
        /// <summary>
        /// The two BLE entries are opposites. This default rejects a key that is not of the
        /// required type; the next rejects a key that is of that type. Swapping their texts would
        /// tell the user the reverse of the actual problem.
        /// </summary>
        [DefaultValue("The key you try to program is not a CLIQ Connect key, please remove it and insert another one")]
        public string OnlineException_ProgrammingErrorSettingBLEException
        {
            get => _onlineException_ProgrammingErrorSettingBLEException;
            set
            {
                _onlineException_ProgrammingErrorSettingBLEException = value;
                Changed("OnlineException_ProgrammingErrorSettingBLEException");
            }
        }
        [DefaultValue("The key you try to program is a CLIQ Connect key, please remove it and insert another one")]
        public string OnlineException_ProgrammingErrorSettingBLEToNormalKeyException
        {
            get => _onlineException_ProgrammingErrorSettingBLEToNormalKeyException;
            set
            {
                _onlineException_ProgrammingErrorSettingBLEToNormalKeyException = value;
                Changed("OnlineException_ProgrammingErrorSettingBLEToNormalKeyException");
            }
        }
        /// <summary>
        /// Last entry. Any new entry follows the same pattern: a backing field, a constant
        /// DefaultValue text, and a setter that stores first and then calls Changed with a literal
        /// equal to the property name.
        /// </summary>
        [DefaultValue("The electronic key can not be deleted because it has already been programmed")]
        public string EntityException_ElectronicKeyKeyHasBeenAlreadyProgrammedException
        {
            get => _entityException_ElectronicKeyKeyHasBeenAlreadyProgrammedException;
            set
            {
                _entityException_ElectronicKeyKeyHasBeenAlreadyProgrammedException = value;
                Changed("EntityException_ElectronicKeyKeyHasBeenAlreadyProgrammedException");
            }
        }
    }
}
