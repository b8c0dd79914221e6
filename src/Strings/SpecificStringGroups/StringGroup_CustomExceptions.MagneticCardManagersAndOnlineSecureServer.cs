/*
 * Holds the English default texts of error messages for long processes, magnetic card readers,
 * instance managers, entity user rights and online secure server operations, as string properties
 * of a partial class that derives from StringGroupBase. Each property reads and writes its own
 * backing field, and its setter stores the new text first and then calls Changed with the
 * property's own name taken from nameof. System.ComponentModel supplies the DefaultValue
 * attribute, which records each default text as metadata only and does not fill the field at
 * runtime. The regions group the properties by the prefix before the first underscore in their
 * names.
 */
using System.ComponentModel;

namespace Strings.SpecificStringGroups
{
    public partial class StringGroup_CustomExceptions : StringGroupBase
    {
        #region LongProcessesBaseException_
        /// <summary>
        /// This region has a single text, for a long process run mode that is not implemented. Its
        /// name starts with the LongProcessesBaseException_ prefix that the region is named after,
        /// so a new text for the same family belongs here with the same prefix.
        /// </summary>
        [DefaultValue("The long process run mode is not implemented")]
        public string LongProcessesBaseException_LongProcessRunModeNotImplementedException
        {
            get
            {
                // Nothing here falls back to the DefaultValue text. Whatever the field currently
                // holds, including null, is returned unchanged.
                return _longProcessesBaseException_LongProcessRunModeNotImplementedException;
            }
            set
            {
                // The field is written before Changed runs, so when the name is reported the
                // property already returns the new text. Swapping the two lines would report a
                // change while the old text could still be read.
                _longProcessesBaseException_LongProcessRunModeNotImplementedException = value;
                // nameof turns the property name into a string at compile time. Renaming the
                // property therefore renames the key handed to Changed as well, and the two cannot
                // drift apart.
                Changed(nameof(LongProcessesBaseException_LongProcessRunModeNotImplementedException));
            }
        }
        #endregion LongProcessesBaseException_

        #region MagneticCardBaseException_
        /// <summary>
        /// The bare MagneticCardBaseException holds the general text for the whole family. The
        /// names with a suffix after the underscore hold texts for specific failures.
        /// </summary>
        [DefaultValue("An error related to the magnetic card occurred")]
        public string MagneticCardBaseException
        {
            get
            {
                // The getter does no formatting or lookup and simply returns the stored text.
                return _magneticCardBaseException;
            }
            set
            {
                // The old value is not compared with the new one, so assigning the same text again
                // still calls Changed. A null value is stored as it is, with no check.
                _magneticCardBaseException = value;
                Changed(nameof(MagneticCardBaseException));
            }
        }
        /// <summary>
        /// Default text for a magnetic card reader that is not yet ready. This is a separate
        /// property from the general magnetic card text, so each can be changed on its own.
        /// </summary>
        [DefaultValue("The magnetic card reader is not ready yet")]
        public string MagneticCardBaseException_MagneticCardReaderNotReadyException
        {
            get
            {
                return _magneticCardBaseException_MagneticCardReaderNotReadyException;
            }
            set
            {
                _magneticCardBaseException_MagneticCardReaderNotReadyException = value;
                Changed(nameof(MagneticCardBaseException_MagneticCardReaderNotReadyException));
            }
        }
        /// <summary>
        /// The default text mentions "the specified serial port" but has no format placeholder. The
        /// port name is therefore not inserted into this message by the text itself.
        /// </summary>
        [DefaultValue("An error occurred while opening the magnetic card reader with the specified serial port")]
        public string MagneticCardBaseException_OpenMagneticCardReaderSerialPortException
        {
            get
            {
                return _magneticCardBaseException_OpenMagneticCardReaderSerialPortException;
            }
            set
            {
                _magneticCardBaseException_OpenMagneticCardReaderSerialPortException = value;
                Changed(nameof(MagneticCardBaseException_OpenMagneticCardReaderSerialPortException));
            }
        }
        /// <summary>
        /// Default text for an invalid magnetic card reader type. The setter reports it under this
        /// exact property name, which includes the MagneticCardBaseException_ prefix.
        /// </summary>
        [DefaultValue("The magnetic card reader type is not valid")]
        public string MagneticCardBaseException_MagneticCardReaderTypeNotValidException
        {
            get
            {
                return _magneticCardBaseException_MagneticCardReaderTypeNotValidException;
            }
            set
            {
                // Like the other setters in this class, it assigns the field and then notifies,
                // with no validation in between.
                _magneticCardBaseException_MagneticCardReaderTypeNotValidException = value;
                Changed(nameof(MagneticCardBaseException_MagneticCardReaderTypeNotValidException));
            }
        }
        #endregion MagneticCardBaseException_

        #region ManagersBaseException_
        /// <summary>
        /// General text for the managers family, with no suffix after the prefix. The more specific
        /// manager texts below are independent properties and do not fall back to this one.
        /// </summary>
        [DefaultValue("An error related to the instance managers occurred")]
        public string ManagersBaseException
        {
            get
            {
                return _managersBaseException;
            }
            set
            {
                _managersBaseException = value;
                Changed(nameof(ManagersBaseException));
            }
        }
        /// <summary>
        /// Default text used when the action manager cannot create actions for a kind of system.
        /// The long property name is passed to Changed in full, so anything that matches by name
        /// has to use exactly this spelling.
        /// </summary>
        [DefaultValue("An error occurred while creating the actions to this kind of system")]
        public string ManagersBaseException_ActionManagerCannotCreateActionsSystemForThisKindOfSystemException
        {
            get
            {
                return _managersBaseException_ActionManagerCannotCreateActionsSystemForThisKindOfSystemException;
            }
            set
            {
                _managersBaseException_ActionManagerCannotCreateActionsSystemForThisKindOfSystemException = value;
                Changed(nameof(ManagersBaseException_ActionManagerCannotCreateActionsSystemForThisKindOfSystemException));
            }
        }
        /// <summary>
        /// Covers a system actions group that is unavailable for a type of system. It is separate
        /// from the action creation text above, although both concern a kind or type of system.
        /// </summary>
        [DefaultValue("The system actions group is not available for this type of system")]
        public string ManagersBaseException_SystemActionsGroupNotAvailableForThisTypeOfSystemException
        {
            get
            {
                return _managersBaseException_SystemActionsGroupNotAvailableForThisTypeOfSystemException;
            }
            set
            {
                _managersBaseException_SystemActionsGroupNotAvailableForThisTypeOfSystemException = value;
                Changed(nameof(ManagersBaseException_SystemActionsGroupNotAvailableForThisTypeOfSystemException));
            }
        }
        /// <summary>
        /// The change tracker has two texts: this one for an operation that is not allowed, and the
        /// next for an operation that is not valid. Each has its own field and name, so changing
        /// one leaves the other alone.
        /// </summary>
        [DefaultValue("Change tracker operation is not allowed")]
        public string ManagersBaseException_ChangeTrackerOperationNotAllowedException
        {
            get
            {
                return _managersBaseException_ChangeTrackerOperationNotAllowedException;
            }
            set
            {
                _managersBaseException_ChangeTrackerOperationNotAllowedException = value;
                Changed(nameof(ManagersBaseException_ChangeTrackerOperationNotAllowedException));
            }
        }
        /// <summary>
        /// Change tracker text for an operation that is not valid, as opposed to one that is not
        /// allowed.
        /// </summary>
        [DefaultValue("The change tracker operation is not valid")]
        public string ManagersBaseException_ChangeTrackerOperationNotValidException
        {
            get
            {
                return _managersBaseException_ChangeTrackerOperationNotValidException;
            }
            set
            {
                _managersBaseException_ChangeTrackerOperationNotValidException = value;
                Changed(nameof(ManagersBaseException_ChangeTrackerOperationNotValidException));
            }
        }
        /// <summary>
        /// This name ends without the Exception suffix that most neighbouring names carry. nameof
        /// passes it exactly as written, so it is reported under that shorter name.
        /// </summary>
        [DefaultValue("An error occurred while creating the service instance")]
        public string ManagersBaseException_ServiceManagerCouldNotCreateServiceInstance
        {
            get
            {
                return _managersBaseException_ServiceManagerCouldNotCreateServiceInstance;
            }
            set
            {
                _managersBaseException_ServiceManagerCouldNotCreateServiceInstance = value;
                Changed(nameof(ManagersBaseException_ServiceManagerCouldNotCreateServiceInstance));
            }
        }
        #endregion ManagersBaseException_

        #region EntityException_
        /// <summary>
        /// First of the two entity texts, for a user rights item type that was not found. The
        /// property name uses UserRights while the default text speaks of a user right item.
        /// </summary>
        [DefaultValue("The user right item type was not found")]
        public string EntityException_UserRightsItemTypeNotFoundException
        {
            get
            {
                return _entityException_UserRightsItemTypeNotFoundException;
            }
            set
            {
                _entityException_UserRightsItemTypeNotFoundException = value;
                Changed(nameof(EntityException_UserRightsItemTypeNotFoundException));
            }
        }
        /// <summary>
        /// Entity text for a failure while parsing user rights. It is independent of the item type
        /// text above.
        /// </summary>
        [DefaultValue("An error occurred while parsing the user rights")]
        public string EntityException_UserRightsParsingException
        {
            get
            {
                return _entityException_UserRightsParsingException;
            }
            set
            {
                _entityException_UserRightsParsingException = value;
                Changed(nameof(EntityException_UserRightsParsingException));
            }
        }
        #endregion EntityException_

        #region OnlineException_
        /// <summary>
        /// General text for the online family. The many OnlineException_ texts below each have
        /// their own field and do not fall back to this one.
        /// </summary>
        [DefaultValue("An error related to online transactions occurred")]
        public string OnlineException
        {
            get
            {
                return _onlineException;
            }
            set
            {
                _onlineException = value;
                Changed(nameof(OnlineException));
            }
        }
        /// <summary>
        /// First of four texts about CLIQ preparation on the online secure server. This one covers
        /// a serial number that cannot be registered.
        /// </summary>
        [DefaultValue("An error occurred while registering the CLIQ preparation serial number")]
        public string OnlineException_OnlineSecureServerCLIQPreparationSerialNoCannotBeRegisteredException
        {
            get
            {
                return _onlineException_OnlineSecureServerCLIQPreparationSerialNoCannotBeRegisteredException;
            }
            set
            {
                _onlineException_OnlineSecureServerCLIQPreparationSerialNoCannotBeRegisteredException = value;
                Changed(nameof(OnlineException_OnlineSecureServerCLIQPreparationSerialNoCannotBeRegisteredException));
            }
        }
        /// <summary>
        /// Default text for CLIQ preparation elements that are not ASIC 2. The name and the text
        /// use these terms as they stand.
        /// </summary>
        [DefaultValue("The CLIQ preparation elements are not ASIC 2")]
        public string OnlineException_OnlineSecureServerCLIQPreparationElementIsNotASIC2Exception
        {
            get
            {
                return _onlineException_OnlineSecureServerCLIQPreparationElementIsNotASIC2Exception;
            }
            set
            {
                _onlineException_OnlineSecureServerCLIQPreparationElementIsNotASIC2Exception = value;
                Changed(nameof(OnlineException_OnlineSecureServerCLIQPreparationElementIsNotASIC2Exception));
            }
        }
        /// <summary>
        /// Covers a CLIQ preparation serial number that is already in the database. It is distinct
        /// from the text above for a serial number that cannot be registered, so the two situations
        /// can be worded differently.
        /// </summary>
        [DefaultValue("The CLIQ preparation serial number already exists in the database")]
        public string OnlineException_OnlineSecureServerCLIQPreparationSerialNoAlreadyExistsInDatabaseException
        {
            get
            {
                return _onlineException_OnlineSecureServerCLIQPreparationSerialNoAlreadyExistsInDatabaseException;
            }
            set
            {
                _onlineException_OnlineSecureServerCLIQPreparationSerialNoAlreadyExistsInDatabaseException = value;
                Changed(nameof(OnlineException_OnlineSecureServerCLIQPreparationSerialNoAlreadyExistsInDatabaseException));
            }
        }
        /// <summary>
        /// Default text for a CLIQ preparation element in a programming mode that is not valid.
        /// </summary>
        [DefaultValue("The CLIQ preparation element programming mode is not valid")]
        public string OnlineException_OnlineSecureServerCLIQPreparationElementInNotValidProgrammingModeException
        {
            get
            {
                return _onlineException_OnlineSecureServerCLIQPreparationElementInNotValidProgrammingModeException;
            }
            set
            {
                _onlineException_OnlineSecureServerCLIQPreparationElementInNotValidProgrammingModeException = value;
                Changed(nameof(OnlineException_OnlineSecureServerCLIQPreparationElementInNotValidProgrammingModeException));
            }
        }
        /// <summary>
        /// Encryption key texts come in a pair: this one for a key that could not be created, and
        /// the next for a key that was not found.
        /// </summary>
        [DefaultValue("An error occurred while creating the encryption key")]
        public string OnlineException_OnlineSecureServerEncryptionKeyNotCreatedException
        {
            get
            {
                return _onlineException_OnlineSecureServerEncryptionKeyNotCreatedException;
            }
            set
            {
                _onlineException_OnlineSecureServerEncryptionKeyNotCreatedException = value;
                Changed(nameof(OnlineException_OnlineSecureServerEncryptionKeyNotCreatedException));
            }
        }
        /// <summary>
        /// Encryption key text for a lookup that finds no key, kept apart from the creation failure
        /// above.
        /// </summary>
        [DefaultValue("The encryption key was not found")]
        public string OnlineException_OnlineSecureServerEncryptionKeyNotFoundException
        {
            get
            {
                return _onlineException_OnlineSecureServerEncryptionKeyNotFoundException;
            }
            set
            {
                _onlineException_OnlineSecureServerEncryptionKeyNotFoundException = value;
                Changed(nameof(OnlineException_OnlineSecureServerEncryptionKeyNotFoundException));
            }
        }
        /// <summary>
        /// The same default wording appears on the firmware and downloader binary data properties
        /// further down. Each is still its own property with its own field, so a translation can
        /// tell them apart.
        /// </summary>
        [DefaultValue("The binary data is not valid")]
        public string OnlineException_OnlineSecureServerBinariesBinaryNotValidException
        {
            get
            {
                return _onlineException_OnlineSecureServerBinariesBinaryNotValidException;
            }
            set
            {
                _onlineException_OnlineSecureServerBinariesBinaryNotValidException = value;
                Changed(nameof(OnlineException_OnlineSecureServerBinariesBinaryNotValidException));
            }
        }
        /// <summary>
        /// Text for binary data that could not be saved. It pairs with the text above for binary
        /// data that is not valid.
        /// </summary>
        [DefaultValue("An error occurred while saving the binary data")]
        public string OnlineException_OnlineSecureServerBinariesBinaryNotSavedException
        {
            get
            {
                return _onlineException_OnlineSecureServerBinariesBinaryNotSavedException;
            }
            set
            {
                _onlineException_OnlineSecureServerBinariesBinaryNotSavedException = value;
                Changed(nameof(OnlineException_OnlineSecureServerBinariesBinaryNotSavedException));
            }
        }
        /// <summary>
        /// Text for command responses that do not match the commands sent. Together with the next
        /// two, it covers three different ways a command exchange can fail.
        /// </summary>
        [DefaultValue("The command response does not match the sent command")]
        public string OnlineException_OnlineSecureServerCommandResponsesDoNotMatchWithCommandSentException
        {
            get
            {
                return _onlineException_OnlineSecureServerCommandResponsesDoNotMatchWithCommandSentException;
            }
            set
            {
                _onlineException_OnlineSecureServerCommandResponsesDoNotMatchWithCommandSentException = value;
                Changed(nameof(OnlineException_OnlineSecureServerCommandResponsesDoNotMatchWithCommandSentException));
            }
        }
        /// <summary>
        /// Text for the case where some command results are not OK, which is distinct from commands
        /// that were not run at all.
        /// </summary>
        [DefaultValue("An error occurred because not all command results are OK")]
        public string OnlineException_OnlineSecureServerNotAllCommandResultsAreOKException
        {
            get
            {
                return _onlineException_OnlineSecureServerNotAllCommandResultsAreOKException;
            }
            set
            {
                _onlineException_OnlineSecureServerNotAllCommandResultsAreOKException = value;
                Changed(nameof(OnlineException_OnlineSecureServerNotAllCommandResultsAreOKException));
            }
        }
        /// <summary>
        /// Text for the case where not every command was executed. It is separate from the results
        /// text above.
        /// </summary>
        [DefaultValue("An error occurred because not all commands were executed")]
        public string OnlineException_OnlineSecureServerNotAllCommandsExecutedException
        {
            get
            {
                return _onlineException_OnlineSecureServerNotAllCommandsExecutedException;
            }
            set
            {
                _onlineException_OnlineSecureServerNotAllCommandsExecutedException = value;
                Changed(nameof(OnlineException_OnlineSecureServerNotAllCommandsExecutedException));
            }
        }
        /// <summary>
        /// First of four operation context texts: a status that is not valid. The others cover an
        /// invalid context, an invalid operation and a context that was not found.
        /// </summary>
        [DefaultValue("The operation context status is not valid")]
        public string OnlineException_OnlineSecureServerOperationContextStatusNotValidException
        {
            get
            {
                return _onlineException_OnlineSecureServerOperationContextStatusNotValidException;
            }
            set
            {
                _onlineException_OnlineSecureServerOperationContextStatusNotValidException = value;
                Changed(nameof(OnlineException_OnlineSecureServerOperationContextStatusNotValidException));
            }
        }
        /// <summary>
        /// Operation context text for a context that is invalid as a whole, as opposed to only its
        /// status or its operation.
        /// </summary>
        [DefaultValue("The operation context is not valid")]
        public string OnlineException_OnlineSecureServerOperationContextInvalidException
        {
            get
            {
                return _onlineException_OnlineSecureServerOperationContextInvalidException;
            }
            set
            {
                _onlineException_OnlineSecureServerOperationContextInvalidException = value;
                Changed(nameof(OnlineException_OnlineSecureServerOperationContextInvalidException));
            }
        }
        /// <summary>
        /// Operation context text for an operation that is not valid within the context.
        /// </summary>
        [DefaultValue("The operation context operation is not valid")]
        public string OnlineException_OnlineSecureServerOperationContextOperationNotValidException
        {
            get
            {
                return _onlineException_OnlineSecureServerOperationContextOperationNotValidException;
            }
            set
            {
                _onlineException_OnlineSecureServerOperationContextOperationNotValidException = value;
                Changed(nameof(OnlineException_OnlineSecureServerOperationContextOperationNotValidException));
            }
        }
        /// <summary>
        /// Operation context text for a context that cannot be found.
        /// </summary>
        [DefaultValue("The operation context was not found")]
        public string OnlineException_OnlineSecureServerOperationContextNotFoundException
        {
            get
            {
                return _onlineException_OnlineSecureServerOperationContextNotFoundException;
            }
            set
            {
                _onlineException_OnlineSecureServerOperationContextNotFoundException = value;
                Changed(nameof(OnlineException_OnlineSecureServerOperationContextNotFoundException));
            }
        }
        /// <summary>
        /// This default text contains a composite format placeholder {0}. If it is passed to
        /// string.Format without at least one argument, a FormatException is thrown. A replacement
        /// text should keep the placeholder so that the inserted value still has a place.
        /// </summary>
        [DefaultValue("An error occurred while parsing the session {0}")]
        public string OnlineException_OnlineSecureServerSessionsTokenKeyParseException
        {
            get
            {
                return _onlineException_OnlineSecureServerSessionsTokenKeyParseException;
            }
            set
            {
                // Nothing checks that a new text keeps the {0} placeholder. Whatever is assigned
                // is stored and reported as it stands.
                _onlineException_OnlineSecureServerSessionsTokenKeyParseException = value;
                Changed(nameof(OnlineException_OnlineSecureServerSessionsTokenKeyParseException));
            }
        }
        /// <summary>
        /// Default text for company codes that do not match. The AA in the name and the text is
        /// used as written.
        /// </summary>
        [DefaultValue("The AA company codes do not match")]
        public string OnlineException_OnlineSecureServerAACompanyCodeNotMatchesException
        {
            get
            {
                return _onlineException_OnlineSecureServerAACompanyCodeNotMatchesException;
            }
            set
            {
                _onlineException_OnlineSecureServerAACompanyCodeNotMatchesException = value;
                Changed(nameof(OnlineException_OnlineSecureServerAACompanyCodeNotMatchesException));
            }
        }
        /// <summary>
        /// Certificate text for a client certificate that was not found.
        /// </summary>
        [DefaultValue("The client certificate was not found")]
        public string OnlineException_OnlineSecureServerCertificatesClientCertificateNotFoundException
        {
            get
            {
                return _onlineException_OnlineSecureServerCertificatesClientCertificateNotFoundException;
            }
            set
            {
                _onlineException_OnlineSecureServerCertificatesClientCertificateNotFoundException = value;
                Changed(nameof(OnlineException_OnlineSecureServerCertificatesClientCertificateNotFoundException));
            }
        }
        /// <summary>
        /// First of two online edit texts, for a record that is out of date. The next one covers an
        /// editing conflict.
        /// </summary>
        [DefaultValue("The record is out of date")]
        public string OnlineException_OnlineEditRecordOutOfDateException
        {
            get
            {
                return _onlineException_OnlineEditRecordOutOfDateException;
            }
            set
            {
                _onlineException_OnlineEditRecordOutOfDateException = value;
                Changed(nameof(OnlineException_OnlineEditRecordOutOfDateException));
            }
        }
        /// <summary>
        /// Online edit text for a conflict while editing, kept separate from the out-of-date record
        /// text above.
        /// </summary>
        [DefaultValue("A conflict occurred while editing")]
        public string OnlineException_OnlineEditConflictException
        {
            get
            {
                return _onlineException_OnlineEditConflictException;
            }
            set
            {
                _onlineException_OnlineEditConflictException = value;
                Changed(nameof(OnlineException_OnlineEditConflictException));
            }
        }

        /// <summary>
        /// The name mentions both empty and null, but there is only one text, so both cases share
        /// the same message wording.
        /// </summary>
        [DefaultValue("The marking cannot be empty")]
        public string OnlineException_OnlineValidationCLIQPreparationMarkingEmptyOrNullException
        {
            get
            {
                return _onlineException_OnlineValidationCLIQPreparationMarkingEmptyOrNullException;
            }
            set
            {
                _onlineException_OnlineValidationCLIQPreparationMarkingEmptyOrNullException = value;
                Changed(nameof(OnlineException_OnlineValidationCLIQPreparationMarkingEmptyOrNullException));
            }
        }
        /// <summary>
        /// CLIQ preparation validation text for an element type that is not valid. It belongs to
        /// the validation group, unlike the secure server CLIQ preparation texts above.
        /// </summary>
        [DefaultValue("The element type is not valid")]
        public string OnlineException_OnlineValidationCLIQPreparationElementTypeNotValidException
        {
            get
            {
                return _onlineException_OnlineValidationCLIQPreparationElementTypeNotValidException;
            }
            set
            {
                _onlineException_OnlineValidationCLIQPreparationElementTypeNotValidException = value;
                Changed(nameof(OnlineException_OnlineValidationCLIQPreparationElementTypeNotValidException));
            }
        }
        /// <summary>
        /// First of the firmware validation texts, for a firmware type that is not valid. The
        /// filename, binary data and two ID texts follow.
        /// </summary>
        [DefaultValue("The firmware type is not valid")]
        public string OnlineException_OnlineValidationFirmwaresFirmwareTypeNotValidException
        {
            get
            {
                return _onlineException_OnlineValidationFirmwaresFirmwareTypeNotValidException;
            }
            set
            {
                _onlineException_OnlineValidationFirmwaresFirmwareTypeNotValidException = value;
                Changed(nameof(OnlineException_OnlineValidationFirmwaresFirmwareTypeNotValidException));
            }
        }
        /// <summary>
        /// The same default wording appears on the downloader filename property. Each keeps its own
        /// field and name.
        /// </summary>
        [DefaultValue("The filename is not valid")]
        public string OnlineException_OnlineValidationFirmwaresFilenameNotValidException
        {
            get
            {
                return _onlineException_OnlineValidationFirmwaresFilenameNotValidException;
            }
            set
            {
                _onlineException_OnlineValidationFirmwaresFilenameNotValidException = value;
                Changed(nameof(OnlineException_OnlineValidationFirmwaresFilenameNotValidException));
            }
        }
        /// <summary>
        /// Firmware binary data text. It has the same default wording as the downloader and secure
        /// server binary texts, but a separate property.
        /// </summary>
        [DefaultValue("The binary data is not valid")]
        public string OnlineException_OnlineValidationFirmwaresBinaryDataNotValidException
        {
            get
            {
                return _onlineException_OnlineValidationFirmwaresBinaryDataNotValidException;
            }
            set
            {
                _onlineException_OnlineValidationFirmwaresBinaryDataNotValidException = value;
                Changed(nameof(OnlineException_OnlineValidationFirmwaresBinaryDataNotValidException));
            }
        }
        /// <summary>
        /// Unlike the ID field texts for downloaders, C-Keys, electronic keys, key groups and
        /// cylinders, this default says the ID field was not found rather than that it is not
        /// valid.
        /// </summary>
        [DefaultValue("An error occurred because the ID field was not found")]
        public string OnlineException_OnlineValidationFirmwaresIDFieldException
        {
            get
            {
                return _onlineException_OnlineValidationFirmwaresIDFieldException;
            }
            set
            {
                _onlineException_OnlineValidationFirmwaresIDFieldException = value;
                Changed(nameof(OnlineException_OnlineValidationFirmwaresIDFieldException));
            }
        }
        /// <summary>
        /// Firmware text for a firmware ID that is not valid. This is different from the text above
        /// about the ID field itself.
        /// </summary>
        [DefaultValue("An error occurred because the firmware ID is not valid")]
        public string OnlineException_OnlineValidationFirmwaresIDFirmwareException
        {
            get
            {
                return _onlineException_OnlineValidationFirmwaresIDFirmwareException;
            }
            set
            {
                _onlineException_OnlineValidationFirmwaresIDFirmwareException = value;
                Changed(nameof(OnlineException_OnlineValidationFirmwaresIDFirmwareException));
            }
        }

        /// <summary>
        /// Downloader validation starts here with a filename text. The group mirrors the firmware
        /// group: filename, binary data, ID field and the entity's own ID.
        /// </summary>
        [DefaultValue("The filename is not valid")]
        public string OnlineException_OnlineValidationDownloadersFilenameNotValidException
        {
            get
            {
                return _onlineException_OnlineValidationDownloadersFilenameNotValidException;
            }
            set
            {
                _onlineException_OnlineValidationDownloadersFilenameNotValidException = value;
                Changed(nameof(OnlineException_OnlineValidationDownloadersFilenameNotValidException));
            }
        }
        /// <summary>
        /// Downloader binary data text. Its wording matches the firmware text, but it can be
        /// changed on its own.
        /// </summary>
        [DefaultValue("The binary data is not valid")]
        public string OnlineException_OnlineValidationDownloadersBinaryDataNotValidException
        {
            get
            {
                return _onlineException_OnlineValidationDownloadersBinaryDataNotValidException;
            }
            set
            {
                _onlineException_OnlineValidationDownloadersBinaryDataNotValidException = value;
                Changed(nameof(OnlineException_OnlineValidationDownloadersBinaryDataNotValidException));
            }
        }
        /// <summary>
        /// Text for a downloader ID field that is not valid. The same wording is repeated for
        /// C-Keys, electronic keys, key groups and cylinders, each under its own property.
        /// </summary>
        [DefaultValue("An error occurred because the ID field is not valid")]
        public string OnlineException_OnlineValidationDownloadersIDFieldException
        {
            get
            {
                return _onlineException_OnlineValidationDownloadersIDFieldException;
            }
            set
            {
                _onlineException_OnlineValidationDownloadersIDFieldException = value;
                Changed(nameof(OnlineException_OnlineValidationDownloadersIDFieldException));
            }
        }
        /// <summary>
        /// Downloader text for a downloader ID that is not valid, as opposed to the ID field text
        /// above.
        /// </summary>
        [DefaultValue("An error occurred because the downloader ID is not valid")]
        public string OnlineException_OnlineValidationDownloadersIDDownloaderException
        {
            get
            {
                return _onlineException_OnlineValidationDownloadersIDDownloaderException;
            }
            set
            {
                _onlineException_OnlineValidationDownloadersIDDownloaderException = value;
                Changed(nameof(OnlineException_OnlineValidationDownloadersIDDownloaderException));
            }
        }
        
        /// <summary>
        /// C-Key validation follows the same pattern of ID field and ID value as the downloader and
        /// firmware groups.
        /// </summary>
        [DefaultValue("An error occurred because the ID field is not valid")]
        public string OnlineException_OnlineValidationCKeysIDFieldException
        {
            get
            {
                return _onlineException_OnlineValidationCKeysIDFieldException;
            }
            set
            {
                _onlineException_OnlineValidationCKeysIDFieldException = value;
                Changed(nameof(OnlineException_OnlineValidationCKeysIDFieldException));
            }
        }
        /// <summary>
        /// C-Key text for a C-Key ID that is not valid.
        /// </summary>
        [DefaultValue("An error occurred because C-Key ID is not valid")]
        public string OnlineException_OnlineValidationCKeysIDCKeyException
        {
            get
            {
                return _onlineException_OnlineValidationCKeysIDCKeyException;
            }
            set
            {
                _onlineException_OnlineValidationCKeysIDCKeyException = value;
                Changed(nameof(OnlineException_OnlineValidationCKeysIDCKeyException));
            }
        }

        /// <summary>
        /// This is the only mechanical position text here, and it covers an ID that is not valid.
        /// </summary>
        [DefaultValue("An error occurred because the mechanical position ID is not valid")]
        public string OnlineException_OnlineValidationMechanicalPositionsIDMechanicalPositionException
        {
            get
            {
                return _onlineException_OnlineValidationMechanicalPositionsIDMechanicalPositionException;
            }
            set
            {
                _onlineException_OnlineValidationMechanicalPositionsIDMechanicalPositionException = value;
                Changed(nameof(OnlineException_OnlineValidationMechanicalPositionsIDMechanicalPositionException));
            }
        }

        /// <summary>
        /// General validation text for a CLIQ Go electronic key that is not valid for the kind of
        /// system.
        /// </summary>
        [DefaultValue("The CLIQ Go electronic key is not valid for this type of system")]
        public string OnlineException_OnlineValidationGeneralCLIQGoElectronicKeyNotValidForThisSystemException
        {
            get
            {
                return _onlineException_OnlineValidationGeneralCLIQGoElectronicKeyNotValidForThisSystemException;
            }
            set
            {
                _onlineException_OnlineValidationGeneralCLIQGoElectronicKeyNotValidForThisSystemException = value;
                Changed(nameof(OnlineException_OnlineValidationGeneralCLIQGoElectronicKeyNotValidForThisSystemException));
            }
        }

        /// <summary>
        /// Electronic key validation, with the usual pair of an ID field text and an ID value text.
        /// </summary>
        [DefaultValue("An error occurred because the ID field is not valid")]
        public string OnlineException_OnlineValidationElectronicKeysIDFieldException
        {
            get
            {
                return _onlineException_OnlineValidationElectronicKeysIDFieldException;
            }
            set
            {
                _onlineException_OnlineValidationElectronicKeysIDFieldException = value;
                Changed(nameof(OnlineException_OnlineValidationElectronicKeysIDFieldException));
            }
        }
        /// <summary>
        /// Electronic key text for an electronic key ID that is not valid.
        /// </summary>
        [DefaultValue("An error occurred because the electronic key ID is not valid")]
        public string OnlineException_OnlineValidationElectronicKeysIDElectronicKeyException
        {
            get
            {
                return _onlineException_OnlineValidationElectronicKeysIDElectronicKeyException;
            }
            set
            {
                _onlineException_OnlineValidationElectronicKeysIDElectronicKeyException = value;
                Changed(nameof(OnlineException_OnlineValidationElectronicKeysIDElectronicKeyException));
            }
        }

        /// <summary>
        /// Key group text for some electronic keys that are already programmed or have a CLIQ
        /// identity. Both conditions share the one message.
        /// </summary>
        [DefaultValue("An error occurred because some electronic keys are already programmed or have CLIQ identity")]
        public string OnlineException_OnlineValidationKeyGroupsSomeElectronicKeysAlreadyProgrammedOrWithCLIQIdentityException
        {
            get
            {
                return _onlineException_OnlineValidationKeyGroupsSomeElectronicKeysAlreadyProgrammedOrWithCLIQIdentityException;
            }
            set
            {
                // This is the longest backing field name in the group. It must match the getter
                // exactly, or the two accessors would work on different fields.
                _onlineException_OnlineValidationKeyGroupsSomeElectronicKeysAlreadyProgrammedOrWithCLIQIdentityException = value;
                Changed(nameof(OnlineException_OnlineValidationKeyGroupsSomeElectronicKeysAlreadyProgrammedOrWithCLIQIdentityException));
            }
        }
        /// <summary>
        /// Key group text for a key group type that has already been applied.
        /// </summary>
        [DefaultValue("The key group type is already applied")]
        public string OnlineException_OnlineValidationKeyGroupsKeyGroupTypeAlreadyAppliedException
        {
            get
            {
                return _onlineException_OnlineValidationKeyGroupsKeyGroupTypeAlreadyAppliedException;
            }
            set
            {
                _onlineException_OnlineValidationKeyGroupsKeyGroupTypeAlreadyAppliedException = value;
                Changed(nameof(OnlineException_OnlineValidationKeyGroupsKeyGroupTypeAlreadyAppliedException));
            }
        }
        /// <summary>
        /// Key group ID field text. Its wording matches the other "ID field is not valid" defaults.
        /// </summary>
        [DefaultValue("An error occurred because the ID field is not valid")]
        public string OnlineException_OnlineValidationKeyGroupsIDFieldException
        {
            get
            {
                return _onlineException_OnlineValidationKeyGroupsIDFieldException;
            }
            set
            {
                _onlineException_OnlineValidationKeyGroupsIDFieldException = value;
                Changed(nameof(OnlineException_OnlineValidationKeyGroupsIDFieldException));
            }
        }
        /// <summary>
        /// Key group text for a key group ID that is not valid.
        /// </summary>
        [DefaultValue("An error occurred because the key group ID is not valid")]
        public string OnlineException_OnlineValidationKeyGroupsIDKeyGroupException
        {
            get
            {
                return _onlineException_OnlineValidationKeyGroupsIDKeyGroupException;
            }
            set
            {
                _onlineException_OnlineValidationKeyGroupsIDKeyGroupException = value;
                Changed(nameof(OnlineException_OnlineValidationKeyGroupsIDKeyGroupException));
            }
        }

        /// <summary>
        /// This name lacks the Exception suffix, like the service manager text above. It is
        /// reported to Changed in exactly this form.
        /// </summary>
        [DefaultValue("An error occurred because the number of maximum cylinders was exceeded")]
        public string OnlineException_OnlineValidationMaxNumCylindersExceeded
        {
            get
            {
                return _onlineException_OnlineValidationMaxNumCylindersExceeded;
            }
            set
            {
                _onlineException_OnlineValidationMaxNumCylindersExceeded = value;
                Changed(nameof(OnlineException_OnlineValidationMaxNumCylindersExceeded));
            }
        }

        /// <summary>
        /// Cylinder validation, with an ID field text followed by a cylinder ID text.
        /// </summary>
        [DefaultValue("An error occurred because the ID field is not valid")]
        public string OnlineException_OnlineValidationCylindersIDFieldException
        {
            get
            {
                return _onlineException_OnlineValidationCylindersIDFieldException;
            }
            set
            {
                _onlineException_OnlineValidationCylindersIDFieldException = value;
                Changed(nameof(OnlineException_OnlineValidationCylindersIDFieldException));
            }
        }
        /// <summary>
        /// Cylinder text for a cylinder ID that is not valid.
        /// </summary>
        [DefaultValue("An error occurred because the cylinder ID is not valid")]
        public string OnlineException_OnlineValidationCylindersIDCylinderException
        {
            get
            {
                return _onlineException_OnlineValidationCylindersIDCylinderException;
            }
            set
            {
                _onlineException_OnlineValidationCylindersIDCylinderException = value;
                Changed(nameof(OnlineException_OnlineValidationCylindersIDCylinderException));
            }
        }

        /// <summary>
        /// First of the CYMENEX generator validation texts, for a starting value above the largest
        /// possible value. The following texts cover the current value, the prefix, the combined
        /// length, the counter order and the digit count.
        /// </summary>
        [DefaultValue("An error occurred because the starting value is bigger than the maximum possible value")]
        public string OnlineException_OnlineValidationSystemCYMENEXGeneratorStartingValueBiggerThanMaximumPossibleValueException
        {
            get
            {
                return _onlineException_OnlineValidationSystemCYMENEXGeneratorStartingValueBiggerThanMaximumPossibleValueException;
            }
            set
            {
                _onlineException_OnlineValidationSystemCYMENEXGeneratorStartingValueBiggerThanMaximumPossibleValueException = value;
                Changed(nameof(OnlineException_OnlineValidationSystemCYMENEXGeneratorStartingValueBiggerThanMaximumPossibleValueException));
            }
        }
        /// <summary>
        /// Generator text for a current value above the largest possible value. It pairs with the
        /// starting value text above.
        /// </summary>
        [DefaultValue("An error occurred because the current value is bigger than the maximum possible value")]
        public string OnlineException_OnlineValidationSystemCYMENEXGeneratorCurrentValueBiggerThanMaximumPossibleValueException
        {
            get
            {
                return _onlineException_OnlineValidationSystemCYMENEXGeneratorCurrentValueBiggerThanMaximumPossibleValueException;
            }
            set
            {
                _onlineException_OnlineValidationSystemCYMENEXGeneratorCurrentValueBiggerThanMaximumPossibleValueException = value;
                Changed(nameof(OnlineException_OnlineValidationSystemCYMENEXGeneratorCurrentValueBiggerThanMaximumPossibleValueException));
            }
        }
        /// <summary>
        /// Generator prefix text for white space inside the prefix. It is separate from the empty
        /// prefix text below.
        /// </summary>
        [DefaultValue("An error occurred because the prefix cannot contain white spaces")]
        public string OnlineException_OnlineValidationSystemCYMENEXGeneratorPrefixCannotContainWhiteSpacesException
        {
            get
            {
                return _onlineException_OnlineValidationSystemCYMENEXGeneratorPrefixCannotContainWhiteSpacesException;
            }
            set
            {
                _onlineException_OnlineValidationSystemCYMENEXGeneratorPrefixCannotContainWhiteSpacesException = value;
                Changed(nameof(OnlineException_OnlineValidationSystemCYMENEXGeneratorPrefixCannotContainWhiteSpacesException));
            }
        }
        /// <summary>
        /// Generator prefix text for an empty prefix.
        /// </summary>
        [DefaultValue("An error occurred because the prefix cannot be empty")]
        public string OnlineException_OnlineValidationSystemCYMENEXGeneratorPrefixCannotBeEmptyException
        {
            get
            {
                return _onlineException_OnlineValidationSystemCYMENEXGeneratorPrefixCannotBeEmptyException;
            }
            set
            {
                _onlineException_OnlineValidationSystemCYMENEXGeneratorPrefixCannotBeEmptyException = value;
                Changed(nameof(OnlineException_OnlineValidationSystemCYMENEXGeneratorPrefixCannotBeEmptyException));
            }
        }
        /// <summary>
        /// The 15-character limit is written into both the property name and the default text.
        /// Nothing in this class enforces it; it only supplies the wording.
        /// </summary>
        [DefaultValue("An error occurred because the length of the prefix plus number of digits is bigger than 15 characters")]
        public string OnlineException_OnlineValidationSystemCYMENEXGeneratorPrefixLengthPlusNumDigitsBiggerThan15CharactersLongException
        {
            get
            {
                return _onlineException_OnlineValidationSystemCYMENEXGeneratorPrefixLengthPlusNumDigitsBiggerThan15CharactersLongException;
            }
            set
            {
                // Renaming this property would change both the nameof string passed to Changed and
                // the name by which the text is found.
                _onlineException_OnlineValidationSystemCYMENEXGeneratorPrefixLengthPlusNumDigitsBiggerThan15CharactersLongException = value;
                Changed(nameof(OnlineException_OnlineValidationSystemCYMENEXGeneratorPrefixLengthPlusNumDigitsBiggerThan15CharactersLongException));
            }
        }
        /// <summary>
        /// Generator text about the current counter and the starting counter. The name and the
        /// default text are kept as they stand.
        /// </summary>
        [DefaultValue("An error occurred because the current counter must be bigger than the starting counter")]
        public string OnlineException_OnlineValidationSystemCYMENEXGeneratorCurrentCounterMustBeBiggerOrEqualToStartingCounterException
        {
            get
            {
                return _onlineException_OnlineValidationSystemCYMENEXGeneratorCurrentCounterMustBeBiggerOrEqualToStartingCounterException;
            }
            set
            {
                _onlineException_OnlineValidationSystemCYMENEXGeneratorCurrentCounterMustBeBiggerOrEqualToStartingCounterException = value;
                Changed(nameof(OnlineException_OnlineValidationSystemCYMENEXGeneratorCurrentCounterMustBeBiggerOrEqualToStartingCounterException));
            }
        }
        /// <summary>
        /// Generator text for a digit count that must be above zero.
        /// </summary>
        [DefaultValue("An error occurred because the number of digits must be bigger than zero")]
        public string OnlineException_OnlineValidationSystemCYMENEXGeneratorNumDigitsMustBiggerThanZeroException
        {
            get
            {
                return _onlineException_OnlineValidationSystemCYMENEXGeneratorNumDigitsMustBiggerThanZeroException;
            }
            set
            {
                _onlineException_OnlineValidationSystemCYMENEXGeneratorNumDigitsMustBiggerThanZeroException = value;
                Changed(nameof(OnlineException_OnlineValidationSystemCYMENEXGeneratorNumDigitsMustBiggerThanZeroException));
            }
        }

        /// <summary>
        /// Electronic product validation texts start here, with a motor driver that is not valid.
        /// </summary>
        [DefaultValue("The motor driver is not valid")]
        public string OnlineException_OnlineValidationElectronicProductsMotorDriverNotValidException
        {
            get
            {
                return _onlineException_OnlineValidationElectronicProductsMotorDriverNotValidException;
            }
            set
            {
                _onlineException_OnlineValidationElectronicProductsMotorDriverNotValidException = value;
                Changed(nameof(OnlineException_OnlineValidationElectronicProductsMotorDriverNotValidException));
            }
        }
        /// <summary>
        /// Electronic product text for a pulse delay that is not valid.
        /// </summary>
        [DefaultValue("The pulse delay is not valid")]
        public string OnlineException_OnlineValidationElectronicProductsPulseDelayNotValidException
        {
            get
            {
                return _onlineException_OnlineValidationElectronicProductsPulseDelayNotValidException;
            }
            set
            {
                _onlineException_OnlineValidationElectronicProductsPulseDelayNotValidException = value;
                Changed(nameof(OnlineException_OnlineValidationElectronicProductsPulseDelayNotValidException));
            }
        }
        /// <summary>
        /// Last text in the class: electronic product validation of the low force tail length. The
        /// default wording says "trail" while the name says Tail, and both are used as they stand.
        /// </summary>
        [DefaultValue("The low force trail length is not valid")]
        public string OnlineException_OnlineValidationElectronicProductsLowForceTailLengthNotValidException
        {
            get
            {
                return _onlineException_OnlineValidationElectronicProductsLowForceTailLengthNotValidException;
            }
            set
            {
                // As with every setter here, the new text is stored before Changed is called with
                // this property's name.
                _onlineException_OnlineValidationElectronicProductsLowForceTailLengthNotValidException = value;
                Changed(nameof(OnlineException_OnlineValidationElectronicProductsLowForceTailLengthNotValidException));
            }
        }

        #endregion OnlineException_

    }
}
