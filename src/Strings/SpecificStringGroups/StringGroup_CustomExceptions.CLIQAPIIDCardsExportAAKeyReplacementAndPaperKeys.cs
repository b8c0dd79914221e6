/*
 * Holds the wording of error messages as string properties of a partial class, each with a default
 * English text attached through DefaultValueAttribute, which is why System.ComponentModel is
 * imported. Every property follows one pattern: the getter returns a private backing field, and
 * the setter stores the new text and then calls Changed with the property's own name as a string
 * literal. The attribute is metadata only, so the default text reaches a caller only through code
 * that reads the attribute; the getter never falls back to it. The texts are grouped by name
 * prefix: online validation and session errors, transceiver reading, user authentication, and API
 * errors for firmware, systems, keys, groups, ID cards, export and backup.
 */
using System.ComponentModel;

namespace Strings.SpecificStringGroups
{
  public partial class StringGroup_CustomExceptions : StringGroupBase
  {
    /// <summary>
    /// Each property below repeats this shape: a DefaultValue attribute carrying the English
    /// wording, a getter over a private field, and a setter that notifies through Changed. The
    /// attribute is read only through reflection, for example through TypeDescriptor, so code that
    /// never does that sees whatever the field was initialised with instead. Editing the wording in
    /// the attribute changes that fallback text but not any value already assigned at runtime.
    /// </summary>
    [DefaultValue("There was an unknown error when Encrypting/Decrypting")]
    public string OnlineException_OnlineExternalSecurityProviderUnknown
    {
      // The getter returns the field as it stands, so a null or empty field is handed to callers
      // unchanged rather than replaced by the attribute text.
      get { return _onlineException_OnlineExternalSecurityProviderUnknown; }
      // The field is written before Changed runs, so anything Changed triggers that reads the
      // property back already sees the new text. There is no equality check, so assigning the same
      // text again still calls Changed, and null is stored as is. The argument is the property
      // name typed as a literal, so renaming the property means editing the literal too, or the
      // notification names a property that no longer exists.
      set { _onlineException_OnlineExternalSecurityProviderUnknown = value; Changed("OnlineException_OnlineExternalSecurityProviderUnknown"); }
    }

    /// <summary>
    /// The three reader messages (accesses, backup metadata, backup request) differ only in what
    /// was being read; as separate properties with separate fields and notification names, each can
    /// be reworded on its own.
    /// </summary>
    [DefaultValue("There was an error while reading the accesses")]
    public string TransceiverReaderException_TransceiverReaderKeyAccessesException
    {
      get { return _transceiverReaderException_TransceiverReaderKeyAccessesException; }
      set { _transceiverReaderException_TransceiverReaderKeyAccessesException = value; Changed("TransceiverReaderException_TransceiverReaderKeyAccessesException"); }
    }

    [DefaultValue("There was an error while reading the backup metadata information")]
    public string TransceiverReaderException_TransceiverReaderBackupInformationException
    {
      get { return _transceiverReaderException_TransceiverReaderBackupInformationException; }
      set { _transceiverReaderException_TransceiverReaderBackupInformationException = value; Changed("TransceiverReaderException_TransceiverReaderBackupInformationException"); }
    }

    [DefaultValue("There was an error while reading the backup request information")]
    public string TransceiverReaderException_TransceiverReaderBackupRequestException
    {
      get { return _transceiverReaderException_TransceiverReaderBackupRequestException; }
      set { _transceiverReaderException_TransceiverReaderBackupRequestException = value; Changed("TransceiverReaderException_TransceiverReaderBackupRequestException"); }
    }

    /// <summary>
    /// The text has no placeholder, so the rejected mode value never appears in the message,
    /// whatever arguments a caller might hold.
    /// </summary>
    [DefaultValue("An error occurred because the user authenticated mode is not valid")]
    public string UserAuthenticationException_UserAuthenticatedModeNotValid
    {
      get { return _userAuthenticationException_UserAuthenticatedModeNotValid; }
      set { _userAuthenticationException_UserAuthenticatedModeNotValid = value; Changed("UserAuthenticationException_UserAuthenticatedModeNotValid"); }
    }

    [DefaultValue("An error occurred because the command is unknown")]
    public string CLIQAPIException_CLIQAPIACKUnknownCommandCodeException
    {
      get { return _cLIQAPIException_CLIQAPIACKUnknownCommandCodeException; }
      set { _cLIQAPIException_CLIQAPIACKUnknownCommandCodeException = value; Changed("CLIQAPIException_CLIQAPIACKUnknownCommandCodeException"); }
    }

    /// <summary>
    /// This and the next property split encryption key trouble into two cases: key information that
    /// a lookup did not find, and key information that was not created. The messages keep those
    /// outcomes apart.
    /// </summary>
    [DefaultValue("Encryption key not found")]
    public string CLIQAPIException_CLIQAPIEncryptionKeyInformationNotFoundException
    {
      get { return _cLIQAPIException_CLIQAPIEncryptionKeyInformationNotFoundException; }
      set { _cLIQAPIException_CLIQAPIEncryptionKeyInformationNotFoundException = value; Changed("CLIQAPIException_CLIQAPIEncryptionKeyInformationNotFoundException"); }
    }

    [DefaultValue("Encryption keys information not created")]
    public string CLIQAPIException_CLIQAPIEncryptionKeyInformationNotCreatedException
    {
      get { return _cLIQAPIException_CLIQAPIEncryptionKeyInformationNotCreatedException; }
      set { _cLIQAPIException_CLIQAPIEncryptionKeyInformationNotCreatedException = value; Changed("CLIQAPIException_CLIQAPIEncryptionKeyInformationNotCreatedException"); }
    }

    /// <summary>
    /// The two firmware diagnostics messages cover reading hardware configuration data and reading
    /// which application is currently loaded. The literal passed to Changed matches each property
    /// name exactly, including the second one's ending without an Exception suffix.
    /// </summary>
    [DefaultValue("An error occurred while reading hardware configuration data")]
    public string CLIQAPIException_CLIQAPIFirmwareDiagnosticsReadHardwareConfigurationDataException
    {
      get { return _cLIQAPIException_CLIQAPIFirmwareDiagnosticsReadHardwareConfigurationDataException; }
      set { _cLIQAPIException_CLIQAPIFirmwareDiagnosticsReadHardwareConfigurationDataException = value; Changed("CLIQAPIException_CLIQAPIFirmwareDiagnosticsReadHardwareConfigurationDataException"); }
    }

    [DefaultValue("Error retrieving the current application downloaded into the CLIQ element")]
    public string CLIQAPIException_CLIQAPIFirmwareDiagnosticsReadActiveDownloaderFirmwareInformation
    {
      get { return _cLIQAPIException_CLIQAPIFirmwareDiagnosticsReadActiveDownloaderFirmwareInformation; }
      set { _cLIQAPIException_CLIQAPIFirmwareDiagnosticsReadActiveDownloaderFirmwareInformation = value; Changed("CLIQAPIException_CLIQAPIFirmwareDiagnosticsReadActiveDownloaderFirmwareInformation"); }
    }

    /// <summary>
    /// Three firmware encryption messages follow: a general failure while encrypting, binaries
    /// rejected as invalid input, and wrong version information. Only the first describes a failure
    /// of the operation itself; the other two describe input that is rejected.
    /// </summary>
    [DefaultValue("There was an error while encrypting the downloader/firmware")]
    public string CLIQAPIException_CLIQAPIFirmwareEncryptionEncryptFwOrDldException
    {
      get { return _cLIQAPIException_CLIQAPIFirmwareEncryptionEncryptFwOrDldException; }
      set { _cLIQAPIException_CLIQAPIFirmwareEncryptionEncryptFwOrDldException = value; Changed("CLIQAPIException_CLIQAPIFirmwareEncryptionEncryptFwOrDldException"); }
    }

    [DefaultValue("Downloader or firmware binaries are not valid to be encrypted")]
    public string CLIQAPIException_CLIQAPIFirmwareEncryptionFwDldInvalidException
    {
      get { return _cLIQAPIException_CLIQAPIFirmwareEncryptionFwDldInvalidException; }
      set { _cLIQAPIException_CLIQAPIFirmwareEncryptionFwDldInvalidException = value; Changed("CLIQAPIException_CLIQAPIFirmwareEncryptionFwDldInvalidException"); }
    }

    [DefaultValue("Version information for the downloader or the firmware is not valid when encrypting")]
    public string CLIQAPIException_CLIQAPIFirmwareEncryptionFwDldVersionWrongException
    {
      get { return _cLIQAPIException_CLIQAPIFirmwareEncryptionFwDldVersionWrongException; }
      set { _cLIQAPIException_CLIQAPIFirmwareEncryptionFwDldVersionWrongException = value; Changed("CLIQAPIException_CLIQAPIFirmwareEncryptionFwDldVersionWrongException"); }
    }

    /// <summary>
    /// The wording states a precondition on the database type; the property only carries the text,
    /// and nothing here checks the database type.
    /// </summary>
    [DefaultValue("This functionality is only available for AES databases.")]
    public string CLIQAPIException_CLIQAPIGeneralFunctionOnlyForAESDatabaseException
    {
      get { return _cLIQAPIException_CLIQAPIGeneralFunctionOnlyForAESDatabaseException; }
      set { _cLIQAPIException_CLIQAPIGeneralFunctionOnlyForAESDatabaseException = value; Changed("CLIQAPIException_CLIQAPIGeneralFunctionOnlyForAESDatabaseException"); }
    }

    /// <summary>
    /// Delete and transfer failures of a system each have their own property, so their wording can
    /// diverge even though the default texts are parallel.
    /// </summary>
    [DefaultValue("An error occurred while deleting the system")]
    public string CLIQAPIException_CLIQAPISystemsManagerDeleteSystemException
    {
      get { return _cLIQAPIException_CLIQAPISystemsManagerDeleteSystemException; }
      set { _cLIQAPIException_CLIQAPISystemsManagerDeleteSystemException = value; Changed("CLIQAPIException_CLIQAPISystemsManagerDeleteSystemException"); }
    }

    [DefaultValue("An error occurred while transferring the system")]
    public string CLIQAPIException_CLIQAPISystemsManagerTransferSystemException
    {
      get { return _cLIQAPIException_CLIQAPISystemsManagerTransferSystemException; }
      set { _cLIQAPIException_CLIQAPISystemsManagerTransferSystemException = value; Changed("CLIQAPIException_CLIQAPISystemsManagerTransferSystemException"); }
    }

    /// <summary>
    /// The wording is for a failure of the existence check itself, not for a key that was found to
    /// be absent.
    /// </summary>
    [DefaultValue("Error checking if the system key exists")]
    public string CLIQAPIException_CLIQAPISystemKeysManagerCheckExistsSystemKeyException
    {
      get { return _cLIQAPIException_CLIQAPISystemKeysManagerCheckExistsSystemKeyException; }
      set { _cLIQAPIException_CLIQAPISystemKeysManagerCheckExistsSystemKeyException = value; Changed("CLIQAPIException_CLIQAPISystemKeysManagerCheckExistsSystemKeyException"); }
    }

    [DefaultValue("Secure group cannot be found")]
    public string CLIQAPIException_CLIQAPIGroupsManagerGroupNotFoundException
    {
      get { return _cLIQAPIException_CLIQAPIGroupsManagerGroupNotFoundException; }
      set { _cLIQAPIException_CLIQAPIGroupsManagerGroupNotFoundException = value; Changed("CLIQAPIException_CLIQAPIGroupsManagerGroupNotFoundException"); }
    }

    /// <summary>
    /// This is the only default here with a composite-format placeholder, and the caller fills {0}:
    /// string.Format(text, "Token") gives "Token information cannot be found". A replacement text
    /// must keep {0} and use only index 0. With a single argument, a {1} or an unpaired brace makes
    /// string.Format throw FormatException, while dropping {0} silently loses the argument.
    /// </summary>
    [DefaultValue("{0} information cannot be found")]
    public string CLIQAPIException_CLIQAPITokenKeyNotFoundException
    {
      get { return _cLIQAPIException_CLIQAPITokenKeyNotFoundException; }
      set { _cLIQAPIException_CLIQAPITokenKeyNotFoundException = value; Changed("CLIQAPIException_CLIQAPITokenKeyNotFoundException"); }
    }

    /// <summary>
    /// These two link messages differ only in the closing words about the database, which separates
    /// a failure to link from a failure to store the link.
    /// </summary>
    [DefaultValue("Error while linking an ID Card with the system")]
    public string CLIQAPIException_CLIQAPIIDCardsCannotLinkSystemWithIDCardException
    {
      get { return _cLIQAPIException_CLIQAPIIDCardsCannotLinkSystemWithIDCardException; }
      set { _cLIQAPIException_CLIQAPIIDCardsCannotLinkSystemWithIDCardException = value; Changed("CLIQAPIException_CLIQAPIIDCardsCannotLinkSystemWithIDCardException"); }
    }

    [DefaultValue("Error while linking an ID Card with the system into the database")]
    public string CLIQAPIException_CLIQAPIIDCardsCannotCreateLinkSystemWithIDCardException
    {
      get { return _cLIQAPIException_CLIQAPIIDCardsCannotCreateLinkSystemWithIDCardException; }
      set { _cLIQAPIException_CLIQAPIIDCardsCannotCreateLinkSystemWithIDCardException = value; Changed("CLIQAPIException_CLIQAPIIDCardsCannotCreateLinkSystemWithIDCardException"); }
    }

    /// <summary>
    /// This and the next property are mirror images: one is for an ID card already tied to a
    /// system, the other for a system already tied to an ID card, so each direction of the
    /// duplicate reports its own text.
    /// </summary>
    [DefaultValue("This ID Card is already linked to a system")]
    public string CLIQAPIException_CLIQAPIIDCardsIDCardAlreadyExistsException
    {
      get { return _cLIQAPIException_CLIQAPIIDCardsIDCardAlreadyExistsException; }
      set { _cLIQAPIException_CLIQAPIIDCardsIDCardAlreadyExistsException = value; Changed("CLIQAPIException_CLIQAPIIDCardsIDCardAlreadyExistsException"); }
    }

    [DefaultValue("This system is already linked to an ID Card")]
    public string CLIQAPIException_CLIQAPIIDCardsCYMENEXAlreadyExistsException
    {
      get { return _cLIQAPIException_CLIQAPIIDCardsCYMENEXAlreadyExistsException; }
      set { _cLIQAPIException_CLIQAPIIDCardsCYMENEXAlreadyExistsException = value; Changed("CLIQAPIException_CLIQAPIIDCardsCYMENEXAlreadyExistsException"); }
    }

    /// <summary>
    /// The status and missing-information cases are separate from the linking messages above, and
    /// neither carries a placeholder for a card identifier.
    /// </summary>
    [DefaultValue("ID Card status not valid")]
    public string CLIQAPIException_CLIQAPIIDCardsIDCardStatusNotValidException
    {
      get { return _cLIQAPIException_CLIQAPIIDCardsIDCardStatusNotValidException; }
      set { _cLIQAPIException_CLIQAPIIDCardsIDCardStatusNotValidException = value; Changed("CLIQAPIException_CLIQAPIIDCardsIDCardStatusNotValidException"); }
    }

    [DefaultValue("ID Card information not found")]
    public string CLIQAPIException_CLIQAPIIDCardsIDCardInformationNotFoundException
    {
      get { return _cLIQAPIException_CLIQAPIIDCardsIDCardInformationNotFoundException; }
      set { _cLIQAPIException_CLIQAPIIDCardsIDCardInformationNotFoundException = value; Changed("CLIQAPIException_CLIQAPIIDCardsIDCardInformationNotFoundException"); }
    }

    [DefaultValue("It was not possible to generate a new batch of PIN Codes")]
    public string CLIQAPIException_CLIQAPIIDCardsIGenerateNewINCodesBatchException
    {
      get { return _cLIQAPIException_CLIQAPIIDCardsIGenerateNewINCodesBatchException; }
      set { _cLIQAPIException_CLIQAPIIDCardsIGenerateNewINCodesBatchException = value; Changed("CLIQAPIException_CLIQAPIIDCardsIGenerateNewINCodesBatchException"); }
    }

    [DefaultValue("This CLIQ element is not found in the elements prepared")]
    public string CLIQAPIException_CLIQAPSerialNoEncryptionKeysNotFoundException
    {
      get { return _cLIQAPIException_CLIQAPSerialNoEncryptionKeysNotFoundException; }
      set { _cLIQAPIException_CLIQAPSerialNoEncryptionKeysNotFoundException = value; Changed("CLIQAPIException_CLIQAPSerialNoEncryptionKeysNotFoundException"); }
    }

    /// <summary>
    /// From here to the backup group, the export messages are split by stage: the header, selecting
    /// system keys, selecting groups, the master key count rule, and writing each section (system
    /// keys, groups, system information, file encryption information).
    /// </summary>
    [DefaultValue("There was an error while exporting the CLIQ Secure Information header")]
    public string CLIQAPIException_CLIQAPIExportHeaderException
    {
      get { return _cLIQAPIException_CLIQAPIExportHeaderException; }
      set { _cLIQAPIException_CLIQAPIExportHeaderException = value; Changed("CLIQAPIException_CLIQAPIExportHeaderException"); }
    }

    [DefaultValue("There was an error selecting the system keys that will be exported")]
    public string CLIQAPIException_CLIQAPIExportNotPossibleToGetTheSystemKeysToExportToManagerException
    {
      get { return _cLIQAPIException_CLIQAPIExportNotPossibleToGetTheSystemKeysToExportToManagerException; }
      set { _cLIQAPIException_CLIQAPIExportNotPossibleToGetTheSystemKeysToExportToManagerException = value; Changed("CLIQAPIException_CLIQAPIExportNotPossibleToGetTheSystemKeysToExportToManagerException"); }
    }

    [DefaultValue("There was an error selecting the groups that will be exported")]
    public string CLIQAPIException_CLIQAPIExportNotPossibleToGetTheGroupsToExportToManagerException
    {
      get { return _cLIQAPIException_CLIQAPIExportNotPossibleToGetTheGroupsToExportToManagerException; }
      set { _cLIQAPIException_CLIQAPIExportNotPossibleToGetTheGroupsToExportToManagerException = value; Changed("CLIQAPIException_CLIQAPIExportNotPossibleToGetTheGroupsToExportToManagerException"); }
    }

    /// <summary>
    /// The text fixes a minimum of two system keys from the master C-Key group in the exported
    /// file. Only the wording lives here, so any change to that minimum has to be made where the
    /// count is checked and then mirrored in this text.
    /// </summary>
    [DefaultValue("At least two system keys belonging to the master C-Key group must be included in the file")]
    public string CLIQAPIException_CLIQAPIExportLessThan2MasterCKeysToExportToManagerException
    {
      get { return _cLIQAPIException_CLIQAPIExportLessThan2MasterCKeysToExportToManagerException; }
      set { _cLIQAPIException_CLIQAPIExportLessThan2MasterCKeysToExportToManagerException = value; Changed("CLIQAPIException_CLIQAPIExportLessThan2MasterCKeysToExportToManagerException"); }
    }

    /// <summary>
    /// It shares its exact default text with ExportToBackupException below. The two are independent
    /// properties, so rewording one leaves the other unchanged.
    /// </summary>
    [DefaultValue("There was an error exporting the CLIQ secure information")]
    public string CLIQAPIException_CLIQAPIExportToManagerException
    {
      get { return _cLIQAPIException_CLIQAPIExportToManagerException; }
      set { _cLIQAPIException_CLIQAPIExportToManagerException = value; Changed("CLIQAPIException_CLIQAPIExportToManagerException"); }
    }

    [DefaultValue("There was an error exporting the CLIQ system keys information")]
    public string CLIQAPIException_CLIQAPIExportSystemKeysCannotBeExportedToManagerException
    {
      get { return _cLIQAPIException_CLIQAPIExportSystemKeysCannotBeExportedToManagerException; }
      set { _cLIQAPIException_CLIQAPIExportSystemKeysCannotBeExportedToManagerException = value; Changed("CLIQAPIException_CLIQAPIExportSystemKeysCannotBeExportedToManagerException"); }
    }

    [DefaultValue("There was an error exporting the CLIQ groups information")]
    public string CLIQAPIException_CLIQAPIExportGroupsCannotBeExportedToManagerException
    {
      get { return _cLIQAPIException_CLIQAPIExportGroupsCannotBeExportedToManagerException; }
      set { _cLIQAPIException_CLIQAPIExportGroupsCannotBeExportedToManagerException = value; Changed("CLIQAPIException_CLIQAPIExportGroupsCannotBeExportedToManagerException"); }
    }

    [DefaultValue("There was an error exporting the CLIQ system information")]
    public string CLIQAPIException_CLIQAPIExportSystemInformationCannotBeExportedToManagerException
    {
      get { return _cLIQAPIException_CLIQAPIExportSystemInformationCannotBeExportedToManagerException; }
      set { _cLIQAPIException_CLIQAPIExportSystemInformationCannotBeExportedToManagerException = value; Changed("CLIQAPIException_CLIQAPIExportSystemInformationCannotBeExportedToManagerException"); }
    }

    [DefaultValue("There was an error exporting the CLIQ file encryption information")]
    public string CLIQAPIException_CLIQAPIExportFileEncryptionInformationCannotBeExportedToManagerException
    {
      get { return _cLIQAPIException_CLIQAPIExportFileEncryptionInformationCannotBeExportedToManagerException; }
      set { _cLIQAPIException_CLIQAPIExportFileEncryptionInformationCannotBeExportedToManagerException = value; Changed("CLIQAPIException_CLIQAPIExportFileEncryptionInformationCannotBeExportedToManagerException"); }
    }

    /// <summary>
    /// The backup messages mirror the manager export set: a general failure, the system information
    /// section, and selecting and writing both groups and system keys. This group has no backup
    /// counterpart for the header, the master key count or the file encryption texts.
    /// </summary>
    [DefaultValue("There was an error exporting the CLIQ secure information")]
    public string CLIQAPIException_CLIQAPIExportToBackupException
    {
      get { return _cLIQAPIException_CLIQAPIExportToBackupException; }
      set { _cLIQAPIException_CLIQAPIExportToBackupException = value; Changed("CLIQAPIException_CLIQAPIExportToBackupException"); }
    }

    [DefaultValue("There was an error doing the backup of the CLIQ system information")]
    public string CLIQAPIException_CLIQAPIExportSystemInformationCannotBeExportedToBackupException
    {
      get { return _cLIQAPIException_CLIQAPIExportSystemInformationCannotBeExportedToBackupException; }
      set { _cLIQAPIException_CLIQAPIExportSystemInformationCannotBeExportedToBackupException = value; Changed("CLIQAPIException_CLIQAPIExportSystemInformationCannotBeExportedToBackupException"); }
    }

    [DefaultValue("There was an error selecting the groups that will be included in the backup")]
    public string CLIQAPIException_CLIQAPIExportNotPossibleToGetTheGroupsToExportToBackupException
    {
      get { return _cLIQAPIException_CLIQAPIExportNotPossibleToGetTheGroupsToExportToBackupException; }
      set { _cLIQAPIException_CLIQAPIExportNotPossibleToGetTheGroupsToExportToBackupException = value; Changed("CLIQAPIException_CLIQAPIExportNotPossibleToGetTheGroupsToExportToBackupException"); }
    }

    [DefaultValue("There was an error doing the backup of the CLIQ groups information")]
    public string CLIQAPIException_CLIQAPIExportGroupsCannotBeExportedToBackupException
    {
      get { return _cLIQAPIException_CLIQAPIExportGroupsCannotBeExportedToBackupException; }
      set { _cLIQAPIException_CLIQAPIExportGroupsCannotBeExportedToBackupException = value; Changed("CLIQAPIException_CLIQAPIExportGroupsCannotBeExportedToBackupException"); }
    }

    [DefaultValue("There was an error selecting the system keys that will be included in the backup")]
    public string CLIQAPIException_CLIQAPIExportNotPossibleToGetTheSystemKeysToExportToBackupException
    {
      get { return _cLIQAPIException_CLIQAPIExportNotPossibleToGetTheSystemKeysToExportToBackupException; }
      set { _cLIQAPIException_CLIQAPIExportNotPossibleToGetTheSystemKeysToExportToBackupException = value; Changed("CLIQAPIException_CLIQAPIExportNotPossibleToGetTheSystemKeysToExportToBackupException"); }
    }

    [DefaultValue("There was an error doing the backup of the CLIQ system keys information")]
    public string CLIQAPIException_CLIQAPIExportSystemKeysCannotBeExportedToBackupException
    {
      get { return _cLIQAPIException_CLIQAPIExportSystemKeysCannotBeExportedToBackupException; }
      set { _cLIQAPIException_CLIQAPIExportSystemKeysCannotBeExportedToBackupException = value; Changed("CLIQAPIException_CLIQAPIExportSystemKeysCannotBeExportedToBackupException"); }
    }

    /// <summary>
    /// The AA-Key replacement texts cover one OTP flow: empty or null input, invalid characters,
    /// invalid length, a master not assigned to the user, an invalid session state, a mismatch, and
    /// too many attempts. Nothing here fixes the order in which those checks run; each message
    /// names only its own condition.
    /// </summary>
    [DefaultValue("The AA-Key cannot be replaced because the OTP password is empty or null")]
    public string OnlineException_OnlineValidationAAKeysReplacementProcessOTPEmptyOrNullException
    {
      get { return _onlineException_OnlineValidationAAKeysReplacementProcessOTPEmptyOrNullException; }
      set { _onlineException_OnlineValidationAAKeysReplacementProcessOTPEmptyOrNullException = value; Changed("OnlineException_OnlineValidationAAKeysReplacementProcessOTPEmptyOrNullException"); }
    }

    [DefaultValue("The AA-Key cannot be replaced because the OTP password characters are not valid")]
    public string OnlineException_OnlineValidationAAKeysReplacementProcessOTPCharactersNotValidException
    {
      get { return _onlineException_OnlineValidationAAKeysReplacementProcessOTPCharactersNotValidException; }
      set { _onlineException_OnlineValidationAAKeysReplacementProcessOTPCharactersNotValidException = value; Changed("OnlineException_OnlineValidationAAKeysReplacementProcessOTPCharactersNotValidException"); }
    }

    [DefaultValue("The AA-Key cannot be replaced because the OTP password length is not valid")]
    public string OnlineException_OnlineValidationAAKeysReplacementProcessOTPLenghtNotValidException
    {
      get { return _onlineException_OnlineValidationAAKeysReplacementProcessOTPLenghtNotValidException; }
      set { _onlineException_OnlineValidationAAKeysReplacementProcessOTPLenghtNotValidException = value; Changed("OnlineException_OnlineValidationAAKeysReplacementProcessOTPLenghtNotValidException"); }
    }

    [DefaultValue("The AA-Key cannot be replaced because the user does not have the current master assigned")]
    public string OnlineException_OnlineValidationAAKeysReplacementProcessCurrentMasterNotAssignedToThisUserException
    {
      get { return _onlineException_OnlineValidationAAKeysReplacementProcessCurrentMasterNotAssignedToThisUserException; }
      set { _onlineException_OnlineValidationAAKeysReplacementProcessCurrentMasterNotAssignedToThisUserException = value; Changed("OnlineException_OnlineValidationAAKeysReplacementProcessCurrentMasterNotAssignedToThisUserException"); }
    }

    [DefaultValue("The AA-Key cannot be replaced because the session context data state is not valid")]
    public string OnlineException_OnlineValidationAAKeysReplacementProcessSessionContextDataStateNotValidException
    {
      get { return _onlineException_OnlineValidationAAKeysReplacementProcessSessionContextDataStateNotValidException; }
      set { _onlineException_OnlineValidationAAKeysReplacementProcessSessionContextDataStateNotValidException = value; Changed("OnlineException_OnlineValidationAAKeysReplacementProcessSessionContextDataStateNotValidException"); }
    }

    [DefaultValue("The AA-Key cannot be replaced because the one-time password does not match")]
    public string OnlineException_OnlineValidationAAKeysReplacementProcessOTPDoesNotMatchException
    {
      get { return _onlineException_OnlineValidationAAKeysReplacementProcessOTPDoesNotMatchException; }
      set { _onlineException_OnlineValidationAAKeysReplacementProcessOTPDoesNotMatchException = value; Changed("OnlineException_OnlineValidationAAKeysReplacementProcessOTPDoesNotMatchException"); }
    }

    /// <summary>
    /// It has the same default text as the paper keys max-attempts property further down. The
    /// wording names no process, so it reads the same in both flows, and the two properties remain
    /// separately editable.
    /// </summary>
    [DefaultValue("You have reached the maximum numbers of attempts to validate the one-time password")]
    public string OnlineException_OnlineValidationAAKeysReplacementProcessOTPMaxAttempsReachedException
    {
      get { return _onlineException_OnlineValidationAAKeysReplacementProcessOTPMaxAttempsReachedException; }
      set { _onlineException_OnlineValidationAAKeysReplacementProcessOTPMaxAttempsReachedException = value; Changed("OnlineException_OnlineValidationAAKeysReplacementProcessOTPMaxAttempsReachedException"); }
    }

    /// <summary>
    /// This message stands apart from the replacement checks around it: its wording is about which
    /// installation is in use and mentions neither AA-Keys nor OTPs.
    /// </summary>
    [DefaultValue("This installation is not the factory installation")]
    public string OnlineException_OnlineValidationInstallationIsNotTheFactoryInstallationException
    {
      get { return _onlineException_OnlineValidationInstallationIsNotTheFactoryInstallationException; }
      set { _onlineException_OnlineValidationInstallationIsNotTheFactoryInstallationException = value; Changed("OnlineException_OnlineValidationInstallationIsNotTheFactoryInstallationException"); }
    }

    /// <summary>
    /// It covers a failure to produce a one-time password, unlike the validation messages above,
    /// which all concern a password that was already issued.
    /// </summary>
    [DefaultValue("There was an error generating the one-time password")]
    public string OnlineException_OneTimePasswordCannotBeGeneratedException
    {
      get { return _onlineException_OneTimePasswordCannotBeGeneratedException; }
      set { _onlineException_OneTimePasswordCannotBeGeneratedException = value; Changed("OnlineException_OneTimePasswordCannotBeGeneratedException"); }
    }

    /// <summary>
    /// This is the time-limit message for the AA-Key replacement session. The paper keys flow has
    /// its own expiry text below, so the two timeouts can be worded separately.
    /// </summary>
    [DefaultValue("The time to validate the one-time password to do the replacement has expired")]
    public string OnlineException_OnlineSessionMasterAAKeyReplacementTimeExpiredException
    {
      get { return _onlineException_OnlineSessionMasterAAKeyReplacementTimeExpiredException; }
      set { _onlineException_OnlineSessionMasterAAKeyReplacementTimeExpiredException = value; Changed("OnlineException_OnlineSessionMasterAAKeyReplacementTimeExpiredException"); }
    }

    /// <summary>
    /// It rejects an AA-Key that is not the key currently set for replacement, so unlike the OTP
    /// messages it concerns the key rather than the password.
    /// </summary>
    [DefaultValue("The AA-Key cannot be replaced because the AA-Key is not the current replacement key")]
    public string OnlineException_OnlineValidationAAKeysReplacementProcessTokenKeyIsNotTheReplacementKeyException
    {
      get { return _onlineException_OnlineValidationAAKeysReplacementProcessTokenKeyIsNotTheReplacementKeyException; }
      set { _onlineException_OnlineValidationAAKeysReplacementProcessTokenKeyIsNotTheReplacementKeyException = value; Changed("OnlineException_OnlineValidationAAKeysReplacementProcessTokenKeyIsNotTheReplacementKeyException"); }
    }

    /// <summary>
    /// Backup storage has two failure texts here: one for loading the configuration file and one
    /// for creating the Amazon S3 client.
    /// </summary>
    [DefaultValue("The backup storage configuration file cannot be loaded")]
    public string OnlineException_BackupStorageConfigurationFileCannotBeLoaded
    {
      get { return _onlineException_BackupStorageConfigurationFileCannotBeLoaded; }
      set { _onlineException_BackupStorageConfigurationFileCannotBeLoaded = value; Changed("OnlineException_BackupStorageConfigurationFileCannotBeLoaded"); }
    }

    [DefaultValue("The Amazon S3 client for the backup storage cannot be created")]
    public string OnlineException_BackupStorageAmazonS3ClientCannotBeCreated
    {
      get { return _onlineException_BackupStorageAmazonS3ClientCannotBeCreated; }
      set { _onlineException_BackupStorageAmazonS3ClientCannotBeCreated = value; Changed("OnlineException_BackupStorageAmazonS3ClientCannotBeCreated"); }
    }

    /// <summary>
    /// The paper keys texts repeat most of the AA-Key OTP set (expiry, session state, attempts,
    /// mismatch, empty or null, characters). They add an access code message that the text ties to
    /// starting the process, and they have no length or master-assignment message.
    /// </summary>
    [DefaultValue("The access code is not correct. Using paper keys process cannot be started")]
    public string OnlineException_OnlineValidationTokenAccessCodeNotValidForStartUsingPaperKeysException
    {
      get { return _onlineException_OnlineValidationTokenAccessCodeNotValidForStartUsingPaperKeysException; }
      set { _onlineException_OnlineValidationTokenAccessCodeNotValidForStartUsingPaperKeysException = value; Changed("OnlineException_OnlineValidationTokenAccessCodeNotValidForStartUsingPaperKeysException"); }
    }

    [DefaultValue("The time to validate the one-time password to do the paper keys process has expired")]
    public string OnlineException_OnlineSessionPaperKeysTimeExpiredException
    {
      get { return _onlineException_OnlineSessionPaperKeysTimeExpiredException; }
      set { _onlineException_OnlineSessionPaperKeysTimeExpiredException = value; Changed("OnlineException_OnlineSessionPaperKeysTimeExpiredException"); }
    }

    [DefaultValue("The paper keys process cannot be done because the session context data state is not valid")]
    public string OnlineException_OnlineValidationPaperKeysSessionContextDataStateNotValidException
    {
      get { return _onlineException_OnlineValidationPaperKeysSessionContextDataStateNotValidException; }
      set { _onlineException_OnlineValidationPaperKeysSessionContextDataStateNotValidException = value; Changed("OnlineException_OnlineValidationPaperKeysSessionContextDataStateNotValidException"); }
    }

    [DefaultValue("You have reached the maximum numbers of attempts to validate the one-time password")]
    public string OnlineException_OnlineValidationPaperKeysOTPMaxAttempsReachedException
    {
      get { return _onlineException_OnlineValidationPaperKeysOTPMaxAttempsReachedException; }
      set { _onlineException_OnlineValidationPaperKeysOTPMaxAttempsReachedException = value; Changed("OnlineException_OnlineValidationPaperKeysOTPMaxAttempsReachedException"); }
    }

    [DefaultValue("The paper keys process cannot be done because the one-time password does not match")]
    public string OnlineException_OnlineValidationPaperKeysOTPDoesNotMatchException
    {
      get { return _onlineException_OnlineValidationPaperKeysOTPDoesNotMatchException; }
      set { _onlineException_OnlineValidationPaperKeysOTPDoesNotMatchException = value; Changed("OnlineException_OnlineValidationPaperKeysOTPDoesNotMatchException"); }
    }

    [DefaultValue("The paper keys process cannot be done because the OTP password is empty or null")]
    public string OnlineException_OnlineValidationPaperKeysOTPEmptyOrNullException
    {
      get { return _onlineException_OnlineValidationPaperKeysOTPEmptyOrNullException; }
      set { _onlineException_OnlineValidationPaperKeysOTPEmptyOrNullException = value; Changed("OnlineException_OnlineValidationPaperKeysOTPEmptyOrNullException"); }
    }

    /// <summary>
    /// This is the last property of the group. Like the others, a message added after it needs its
    /// own backing field and a Changed literal that spells its name exactly.
    /// </summary>
    [DefaultValue("The paper keys process cannot be done because the OTP password characters are not valid")]
    public string OnlineException_OnlineValidationPaperKeysOTPCharactersNotValidException
    {
      get { return _onlineException_OnlineValidationPaperKeysOTPCharactersNotValidException; }
      set { _onlineException_OnlineValidationPaperKeysOTPCharactersNotValidException = value; Changed("OnlineException_OnlineValidationPaperKeysOTPCharactersNotValidException"); }
    }
  }
}
