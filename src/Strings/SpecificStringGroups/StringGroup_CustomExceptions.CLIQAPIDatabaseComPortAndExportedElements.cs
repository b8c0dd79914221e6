using System;
using System.ComponentModel;

namespace Strings.SpecificStringGroups
{
    public partial class StringGroup_CustomExceptions : StringGroupBase
    {
		/// <summary>
		/// An error occurred because the encryption key length is not valid
		/// </summary>
		[DefaultValue("An error occurred because the encryption key length is not valid")]
		public String CLIQAPIException_CLIQAPIEncryptionInvalidEncryptionKeyLengthException
		{
			// DefaultValue only records metadata describing the default. It does not assign the
			// field, so this getter returns whatever was last stored there, which may be null
			// until a value is set.
			get { return _cLIQAPIException_CLIQAPIEncryptionInvalidEncryptionKeyLengthException; }
			// The setter accepts any string, including null and empty, and stores it unchanged. No
			// comparison with the current value is made, so assigning the same text again still
			// raises Changed.
			set
			{
				// The field is assigned before Changed is raised, so a listener that reads the
				// property back during the notification sees the new text. Reversing these two
				// statements would hand listeners the old message.
				_cLIQAPIException_CLIQAPIEncryptionInvalidEncryptionKeyLengthException = value; Changed("CLIQAPIException_CLIQAPIEncryptionInvalidEncryptionKeyLengthException");
			}
		}

		/// <summary>
		/// An error occurred while deleting the tables
		/// </summary>
		[DefaultValue("An error occurred while deleting the tables")]
		public String CLIQAPIException_CLIQAPIDatabaseTablesDeleteTablesException
		{
			get { return _cLIQAPIException_CLIQAPIDatabaseTablesDeleteTablesException; }
			set
			{
				// The name passed to Changed must match the property name exactly, character for
				// character. Listeners that look up the property by this string would otherwise
				// receive a name that matches nothing.
				_cLIQAPIException_CLIQAPIDatabaseTablesDeleteTablesException = value; Changed("CLIQAPIException_CLIQAPIDatabaseTablesDeleteTablesException");
			}
		}

		/// <summary>
		/// An error occurred because the table does not exist
		/// </summary>
		[DefaultValue("An error occurred because the table does not exist")]
		public String CLIQAPIException_CLIQAPIDatabaseTablesDoNotExistException
		{
			get { return _cLIQAPIException_CLIQAPIDatabaseTablesDoNotExistException; }
			set
			{
				_cLIQAPIException_CLIQAPIDatabaseTablesDoNotExistException = value; Changed("CLIQAPIException_CLIQAPIDatabaseTablesDoNotExistException");
			}
		}

		/// <summary>
		/// An error occurred while creating the tables
		/// </summary>
		[DefaultValue("An error occurred while creating the tables")]
		public String CLIQAPIException_CLIQAPIDatabaseTablesCreateTablesException
		{
			get { return _cLIQAPIException_CLIQAPIDatabaseTablesCreateTablesException; }
			set
			{
				_cLIQAPIException_CLIQAPIDatabaseTablesCreateTablesException = value; Changed("CLIQAPIException_CLIQAPIDatabaseTablesCreateTablesException");
			}
		}

		/// <summary>
		/// An error occurred because the table type is not valid
		/// </summary>
		[DefaultValue("An error occurred because the table type is not valid")]
		public String CLIQAPIException_CLIQAPIDatabaseTablesTableTypeNotValidException
		{
			get { return _cLIQAPIException_CLIQAPIDatabaseTablesTableTypeNotValidException; }
			set
			{
				_cLIQAPIException_CLIQAPIDatabaseTablesTableTypeNotValidException = value; Changed("CLIQAPIException_CLIQAPIDatabaseTablesTableTypeNotValidException");
			}
		}

		/// <summary>
		/// An error occurred while programming the master AA-Key
		/// </summary>
		[DefaultValue("An error occurred while programming the master AA-Key")]
		public String CLIQAPIException_CLIQAPIDatabaseInfoGenerationMasterAAKeyNotProgrammedException
		{
			get { return _cLIQAPIException_CLIQAPIDatabaseInfoGenerationMasterAAKeyNotProgrammedException; }
			set
			{
				// The notification string repeats the full property name, prefix included.
				// Renaming the property without also changing this literal leaves listeners
				// watching the old name.
				_cLIQAPIException_CLIQAPIDatabaseInfoGenerationMasterAAKeyNotProgrammedException = value; Changed("CLIQAPIException_CLIQAPIDatabaseInfoGenerationMasterAAKeyNotProgrammedException");
			}
		}

		/// <summary>
		/// An error occurred because the ASIC version is not compatible with the database type
		/// </summary>
		[DefaultValue("An error occurred because the ASIC version is not compatible with the database type")]
		public String CLIQAPIException_CLIQAPIDatabaseInfoGenerationASICVersionNotCompatibleWithDatabaseTypeProcessException
		{
			get { return _cLIQAPIException_CLIQAPIDatabaseInfoGenerationASICVersionNotCompatibleWithDatabaseTypeProcessException; }
			set
			{
				_cLIQAPIException_CLIQAPIDatabaseInfoGenerationASICVersionNotCompatibleWithDatabaseTypeProcessException = value; Changed("CLIQAPIException_CLIQAPIDatabaseInfoGenerationASICVersionNotCompatibleWithDatabaseTypeProcessException");
			}
		}

		/// <summary>
		/// An error occurred while generating the information
		/// </summary>
		[DefaultValue("An error occurred while generating the information")]
		public String CLIQAPIException_CLIQAPIDatabaseInfoGenerationNotGeneratedException
		{
			get { return _cLIQAPIException_CLIQAPIDatabaseInfoGenerationNotGeneratedException; }
			set
			{
				_cLIQAPIException_CLIQAPIDatabaseInfoGenerationNotGeneratedException = value; Changed("CLIQAPIException_CLIQAPIDatabaseInfoGenerationNotGeneratedException");
			}
		}

		/// <summary>
		/// An error occurred while generating the information because the database is not empty
		/// </summary>
		[DefaultValue("An error occurred while generating the information because the database is not empty")]
		public String CLIQAPIException_CLIQAPIDatabaseInfoGenerationDatabaseIsNotEmptyException
		{
			get { return _cLIQAPIException_CLIQAPIDatabaseInfoGenerationDatabaseIsNotEmptyException; }
			set
			{
				_cLIQAPIException_CLIQAPIDatabaseInfoGenerationDatabaseIsNotEmptyException = value; Changed("CLIQAPIException_CLIQAPIDatabaseInfoGenerationDatabaseIsNotEmptyException");
			}
		}

		/// <summary>
		/// An error occurred while generating the information because the information does not exist in the database
		/// </summary>
		[DefaultValue("An error occurred while generating the information because the information does not exist in the database")]
		public String CLIQAPIException_CLIQAPIDatabaseInfoGenerationNotInDatabaseInitializationProcessException
		{
			get { return _cLIQAPIException_CLIQAPIDatabaseInfoGenerationNotInDatabaseInitializationProcessException; }
			set
			{
				_cLIQAPIException_CLIQAPIDatabaseInfoGenerationNotInDatabaseInitializationProcessException = value; Changed("CLIQAPIException_CLIQAPIDatabaseInfoGenerationNotInDatabaseInitializationProcessException");
			}
		}

		/// <summary>
		/// An error occurred because the information is already in the database initialization process
		/// </summary>
		[DefaultValue("An error occurred because the information is already in the database initialization process")]
		public String CLIQAPIException_CLIQAPIDatabaseInfoGenerationAlreadyInDatabaseInitializationProcessException
		{
			get { return _cLIQAPIException_CLIQAPIDatabaseInfoGenerationAlreadyInDatabaseInitializationProcessException; }
			set
			{
				_cLIQAPIException_CLIQAPIDatabaseInfoGenerationAlreadyInDatabaseInitializationProcessException = value; Changed("CLIQAPIException_CLIQAPIDatabaseInfoGenerationAlreadyInDatabaseInitializationProcessException");
			}
		}

		/// <summary>
		/// An error occurred while opening the COM port
		/// </summary>
		[DefaultValue("An error occurred while opening the COM port")]
		public String CLIQAPIException_CLIQAPIComPortNotOpenedException
		{
			get { return _cLIQAPIException_CLIQAPIComPortNotOpenedException; }
			set
			{
				// The COM port messages below follow the same pattern. Each setter stores the
				// value first and then raises Changed with its own property name.
				_cLIQAPIException_CLIQAPIComPortNotOpenedException = value; Changed("CLIQAPIException_CLIQAPIComPortNotOpenedException");
			}
		}

		/// <summary>
		/// An error occurred while closing the COM port
		/// </summary>
		[DefaultValue("An error occurred while closing the COM port")]
		public String CLIQAPIException_CLIQAPIComPortCannotBeClosedException
		{
			get { return _cLIQAPIException_CLIQAPIComPortCannotBeClosedException; }
			set
			{
				_cLIQAPIException_CLIQAPIComPortCannotBeClosedException = value; Changed("CLIQAPIException_CLIQAPIComPortCannotBeClosedException");
			}
		}

		/// <summary>
		/// An error occurred because the COM port is not valid
		/// </summary>
		[DefaultValue("An error occurred because the COM port is not valid")]
		public String CLIQAPIException_CLIQAPIComPortNotValidException
		{
			get { return _cLIQAPIException_CLIQAPIComPortNotValidException; }
			set
			{
				_cLIQAPIException_CLIQAPIComPortNotValidException = value; Changed("CLIQAPIException_CLIQAPIComPortNotValidException");
			}
		}

		/// <summary>
		/// An error occurred because the COM port settings are not valid
		/// </summary>
		[DefaultValue("An error occurred because the COM port settings are not valid")]
		public String CLIQAPIException_CLIQAPIComPortSettingsNotValidException
		{
			get { return _cLIQAPIException_CLIQAPIComPortSettingsNotValidException; }
			set
			{
				_cLIQAPIException_CLIQAPIComPortSettingsNotValidException = value; Changed("CLIQAPIException_CLIQAPIComPortSettingsNotValidException");
			}
		}

		/// <summary>
		/// An error occurred because the COM port is not authorized or is already open
		/// </summary>
		[DefaultValue("An error occurred because the COM port is not authorized or is already open")]
		public String CLIQAPIException_CLIQAPIComPortNotAuthorizedOrAlreadyOpenedException
		{
			get { return _cLIQAPIException_CLIQAPIComPortNotAuthorizedOrAlreadyOpenedException; }
			set
			{
				// This single message covers two different causes, an unauthorized port and a port
				// that is already open, so callers cannot tell them apart by its text.
				_cLIQAPIException_CLIQAPIComPortNotAuthorizedOrAlreadyOpenedException = value; Changed("CLIQAPIException_CLIQAPIComPortNotAuthorizedOrAlreadyOpenedException");
			}
		}

		/// <summary>
		/// An error occurred because the ASIC version is not valid
		/// </summary>
		[DefaultValue("An error occurred because the ASIC version is not valid")]
		public String CLIQAPIException_CLIQAPICLIQASICVersionNotValidException
		{
			get { return _cLIQAPIException_CLIQAPICLIQASICVersionNotValidException; }
			set
			{
				_cLIQAPIException_CLIQAPICLIQASICVersionNotValidException = value; Changed("CLIQAPIException_CLIQAPICLIQASICVersionNotValidException");
			}
		}

		/// <summary>
		/// An error occurred because the programming mode is not valid
		/// </summary>
		[DefaultValue("An error occurred because the programming mode is not valid")]
		public String CLIQAPIException_CLIQAPICLIQProgrammingModeNotValidException
		{
			get { return _cLIQAPIException_CLIQAPICLIQProgrammingModeNotValidException; }
			set
			{
				_cLIQAPIException_CLIQAPICLIQProgrammingModeNotValidException = value; Changed("CLIQAPIException_CLIQAPICLIQProgrammingModeNotValidException");
			}
		}

		/// <summary>
		/// An error occurred because the CYMENEX length is not valid
		/// </summary>
		[DefaultValue("An error occurred because the CYMENEX length is not valid")]
		public String CLIQAPIException_CLIQAPICLIQMKSLengthNotValidException
		{
			get { return _cLIQAPIException_CLIQAPICLIQMKSLengthNotValidException; }
			set
			{
				_cLIQAPIException_CLIQAPICLIQMKSLengthNotValidException = value; Changed("CLIQAPIException_CLIQAPICLIQMKSLengthNotValidException");
			}
		}

		/// <summary>
		/// An error occurred because the system type is not valid
		/// </summary>
		[DefaultValue("An error occurred because the system type is not valid")]
		public String CLIQAPIException_CLIQAPICLIQSystemTypeNotValidException
		{
			get { return _cLIQAPIException_CLIQAPICLIQSystemTypeNotValidException; }
			set
			{
				_cLIQAPIException_CLIQAPICLIQSystemTypeNotValidException = value; Changed("CLIQAPIException_CLIQAPICLIQSystemTypeNotValidException");
			}
		}

		/// <summary>
		/// An error occurred because the software type is not valid
		/// </summary>
		[DefaultValue("An error occurred because the software type is not valid")]
		public String CLIQAPIException_CLIQAPICLIQSoftwareTypeNotValidException
		{
			get { return _cLIQAPIException_CLIQAPICLIQSoftwareTypeNotValidException; }
			set
			{
				_cLIQAPIException_CLIQAPICLIQSoftwareTypeNotValidException = value; Changed("CLIQAPIException_CLIQAPICLIQSoftwareTypeNotValidException");
			}
		}

		/// <summary>
		/// An error occurred because the AA code is not valid
		/// </summary>
		[DefaultValue("An error occurred because the AA code is not valid")]
		public String CLIQAPIException_CLIQAPICLIQAACodeNotValidException
		{
			get { return _cLIQAPIException_CLIQAPICLIQAACodeNotValidException; }
			set
			{
				_cLIQAPIException_CLIQAPICLIQAACodeNotValidException = value; Changed("CLIQAPIException_CLIQAPICLIQAACodeNotValidException");
			}
		}
		
		/// <summary>
		/// An error occurred because the F-Code is not valid
		/// </summary>
		[DefaultValue("An error occurred because the F-Code is not valid")]
		public String CLIQAPIException_CLIQAPICLIQFCodeNotValidException
		{
			get { return _cLIQAPIException_CLIQAPICLIQFCodeNotValidException; }
			set
			{
				_cLIQAPIException_CLIQAPICLIQFCodeNotValidException = value; Changed("CLIQAPIException_CLIQAPICLIQFCodeNotValidException");
			}
		}

		/// <summary>
		/// An error occurred while verifying the authentication data
		/// </summary>
		[DefaultValue("An error occurred while verifying the authentication data")]
		public String CLIQAPIException_CLIQAPIAuthenticationVerificationAuthenticationDataException
		{
			get { return _cLIQAPIException_CLIQAPIAuthenticationVerificationAuthenticationDataException; }
			set
			{
				_cLIQAPIException_CLIQAPIAuthenticationVerificationAuthenticationDataException = value; Changed("CLIQAPIException_CLIQAPIAuthenticationVerificationAuthenticationDataException");
			}
		}

		/// <summary>
		/// An error occurred because the PIN length is not valid
		/// </summary>
		[DefaultValue("An error occurred because the PIN length is not valid")]
		public String CLIQAPIException_CLIQAPIAuthenticationPINLengthNotValidException
		{
			get { return _cLIQAPIException_CLIQAPIAuthenticationPINLengthNotValidException; }
			set
			{
				_cLIQAPIException_CLIQAPIAuthenticationPINLengthNotValidException = value; Changed("CLIQAPIException_CLIQAPIAuthenticationPINLengthNotValidException");
			}
		}

		/// <summary>
		/// An error occurred while requesting the authentication data
		/// </summary>
		[DefaultValue("An error occurred while requesting the authentication data")]
		public String CLIQAPIException_CLIQAPIAuthenticationRequestAuthenticationDataException
		{
			get { return _cLIQAPIException_CLIQAPIAuthenticationRequestAuthenticationDataException; }
			set
			{
				_cLIQAPIException_CLIQAPIAuthenticationRequestAuthenticationDataException = value; Changed("CLIQAPIException_CLIQAPIAuthenticationRequestAuthenticationDataException");
			}
		}

		/// <summary>
		/// An error occurred because the element is not present
		/// </summary>
		[DefaultValue("An error occurred because the element is not present")]
		public String CLIQAPIException_CLIQAPIACKElementNotPresentException
		{
			get { return _cLIQAPIException_CLIQAPIACKElementNotPresentException; }
			set
			{
				_cLIQAPIException_CLIQAPIACKElementNotPresentException = value; Changed("CLIQAPIException_CLIQAPIACKElementNotPresentException");
			}
		}

		/// <summary>
		/// Unknown exception
		/// </summary>
		[DefaultValue("Unknown exception")]
		public String UnknownException
		{
			get { return _unknownException; }
			set
			{
				// Unlike most keys in this group, this key and WebException have no category
				// prefix. The string passed to Changed is therefore just the bare property name.
				_unknownException = value; Changed("UnknownException");
			}
		}

		/// <summary>
		/// An error related to Internet occurred
		/// </summary>
		[DefaultValue("An error related to Internet occurred")]
		public String WebException
		{
			get { return _webException; }
			set
			{
				// The notification name must stay in step with the property name, as everywhere in
				// this class.
				_webException = value; Changed("WebException");
			}
		}

		/// <summary>
		/// An error occurred while getting the downloader and firmware to use
		/// </summary>
		[DefaultValue("An error occurred while getting the downloader and firmware to use")]
		public String CLIQPreparationCustomBaseException_CLIQPreparationCannotGetDownloaderFirmwaresToUseException
		{
			get { return _cLIQPreparationCustomBaseException_CLIQPreparationCannotGetDownloaderFirmwaresToUseException; }
			set
			{
				_cLIQPreparationCustomBaseException_CLIQPreparationCannotGetDownloaderFirmwaresToUseException = value; Changed("CLIQPreparationCustomBaseException_CLIQPreparationCannotGetDownloaderFirmwaresToUseException");
			}
		}

		/// <summary>
		/// An error occurred because the CLIQ preparation downloader is not defined
		/// </summary>
		[DefaultValue("An error occurred because the CLIQ preparation downloader is not defined")]
		public String CLIQPreparationCustomBaseException_OnlineSecureServerCLIQPreparationDownloaderNotDefinedException
		{
			get { return _cLIQPreparationCustomBaseException_OnlineSecureServerCLIQPreparationDownloaderNotDefinedException; }
			set
			{
				_cLIQPreparationCustomBaseException_OnlineSecureServerCLIQPreparationDownloaderNotDefinedException = value; Changed("CLIQPreparationCustomBaseException_OnlineSecureServerCLIQPreparationDownloaderNotDefinedException");
			}
		}

		/// <summary>
		/// An error occurred because the CLIQ preparation firmware is not defined
		/// </summary>
		[DefaultValue("An error occurred because the CLIQ preparation firmware is not defined")]
		public String CLIQPreparationCustomBaseException_OnlineSecureServerCLIQPreparationFirmwareNotDefinedException
		{
			get { return _cLIQPreparationCustomBaseException_OnlineSecureServerCLIQPreparationFirmwareNotDefinedException; }
			set
			{
				_cLIQPreparationCustomBaseException_OnlineSecureServerCLIQPreparationFirmwareNotDefinedException = value; Changed("CLIQPreparationCustomBaseException_OnlineSecureServerCLIQPreparationFirmwareNotDefinedException");
			}
		}

		/// <summary>
		/// An error occurred while updating the CLIQ preparation settings
		/// </summary>
		[DefaultValue("An error occurred while updating the CLIQ preparation settings")]
		public String CustomizationException_ConfigurationDataCLIQPreparationSettingsNotUpdatedException
		{
			get { return _customizationException_ConfigurationDataCLIQPreparationSettingsNotUpdatedException; }
			set
			{
				_customizationException_ConfigurationDataCLIQPreparationSettingsNotUpdatedException = value; Changed("CustomizationException_ConfigurationDataCLIQPreparationSettingsNotUpdatedException");
			}
		}

		/// <summary>
		/// An error occurred because only normal C-Keys can be deleted
		/// </summary>
		[DefaultValue("An error occurred because only normal C-Keys can be deleted")]
		public String EntityException_OnlyNormalCKeysCanBeDeletedException
		{
			get { return _entityException_OnlyNormalCKeysCanBeDeletedException; }
			set
			{
				_entityException_OnlyNormalCKeysCanBeDeletedException = value; Changed("EntityException_OnlyNormalCKeysCanBeDeletedException");
			}
		}

		/// <summary>
		/// The C-Key can not be deleted because the system has already been published
		/// </summary>
		[DefaultValue("The C-Key can not be deleted because the system has already been published")]
		public String EntityException_CKeyHasBeenAlreadyExportedException
		{
			get { return _entityException_CKeyHasBeenAlreadyExportedException; }
			set
			{
				// The property name speaks of "exported" while the default text says "published".
				// The key that listeners receive is the property name, not the message wording.
				_entityException_CKeyHasBeenAlreadyExportedException = value; Changed("EntityException_CKeyHasBeenAlreadyExportedException");
			}
		}

		/// <summary>
		/// The cylinder can not be deleted because the system has already been published
		/// </summary>
		[DefaultValue("The cylinder can not be deleted because the system has already been published")]
		public String EntityException_CylinderHasBeenAlreadyExportedException
		{
			get { return _entityException_CylinderHasBeenAlreadyExportedException; }
			set
			{
				_entityException_CylinderHasBeenAlreadyExportedException = value; Changed("EntityException_CylinderHasBeenAlreadyExportedException");
			}
		}

		/// <summary>
		/// An error occurred while updating the downloader because it is assigned to CLIQ preparation
		/// </summary>
		[DefaultValue("An error occurred while updating the downloader because it is assigned to CLIQ preparation")]
		public String EntityException_DownloadersNotUpdatedIsAssignedForCLIQPreparationException
		{
			get { return _entityException_DownloadersNotUpdatedIsAssignedForCLIQPreparationException; }
			set
			{
				_entityException_DownloadersNotUpdatedIsAssignedForCLIQPreparationException = value; Changed("EntityException_DownloadersNotUpdatedIsAssignedForCLIQPreparationException");
			}
		}

		/// <summary>
		/// An error occurred while updating the firmware because it is already assigned for CLIQ preparation
		/// </summary>
		[DefaultValue("An error occurred while updating the firmware because it is already assigned for CLIQ preparation")]
		public String EntityException_FirmwareNotUpdatedIsAssignedForCLIQPreparationException
		{
			get { return _entityException_FirmwareNotUpdatedIsAssignedForCLIQPreparationException; }
			set
			{
				_entityException_FirmwareNotUpdatedIsAssignedForCLIQPreparationException = value; Changed("EntityException_FirmwareNotUpdatedIsAssignedForCLIQPreparationException");
			}
		}

		/// <summary>
		/// The electronic key can not be deleted because the system has already been published
		/// </summary>
		[DefaultValue("The electronic key can not be deleted because the system has already been published")]
		public String EntityException_ElectronicKeyKeyHasBeenAlreadyExportedException
		{
			get { return _entityException_ElectronicKeyKeyHasBeenAlreadyExportedException; }
			set
			{
				_entityException_ElectronicKeyKeyHasBeenAlreadyExportedException = value; Changed("EntityException_ElectronicKeyKeyHasBeenAlreadyExportedException");
			}
		}

		/// <summary>
		/// An error occurred while setting ID field
		/// </summary>
		[DefaultValue("An error occurred while setting ID field")]
		public String OnlineException_OnlineValidationCLIQPreparationSettingsIDFieldException
		{
			get { return _onlineException_OnlineValidationCLIQPreparationSettingsIDFieldException; }
			set
			{
				_onlineException_OnlineValidationCLIQPreparationSettingsIDFieldException = value; Changed("OnlineException_OnlineValidationCLIQPreparationSettingsIDFieldException");
			}
		}

		/// <summary>
		/// An error occurred because the key group has already been exported
		/// </summary>
		[DefaultValue("An error occurred because the key group has already been exported")]
		public String EntityException_KeyGroupHasBeenAlreadyExportedException
		{
			get { return _entityException_KeyGroupHasBeenAlreadyExportedException; }
			set
			{
				_entityException_KeyGroupHasBeenAlreadyExportedException = value; Changed("EntityException_KeyGroupHasBeenAlreadyExportedException");
			}
		}

		/// <summary>
		/// An error occurred because the key group has electronic keys already exported
		/// </summary>
		[DefaultValue("An error occurred because the key group has electronic keys already exported")]
		public String EntityException_KeyGroupHasElectronicKeysAlreadyExportedException
		{
			get { return _entityException_KeyGroupHasElectronicKeysAlreadyExportedException; }
			set
			{
				_entityException_KeyGroupHasElectronicKeysAlreadyExportedException = value; Changed("EntityException_KeyGroupHasElectronicKeysAlreadyExportedException");
			}
		}

		/// <summary>
		/// This email address is not valid
		/// </summary>
		[DefaultValue("This email address is not valid")]
		public String OnlineException_OnlineValidationUserContactInformationItemErrorEmailException
		{
			get { return _onlineException_OnlineValidationUserContactInformationItemErrorEmailException; }
			set
			{
				_onlineException_OnlineValidationUserContactInformationItemErrorEmailException = value; Changed("OnlineException_OnlineValidationUserContactInformationItemErrorEmailException");
			}
		}

		/// <summary>
		/// The cylinder type cannot be changed because it already has a CLIQ identity
		/// </summary>
		[DefaultValue("The cylinder type cannot be changed because it already has a CLIQ identity")]
		public String OnlineException_OnlineValidationCylindersIsProduced
		{
			get { return _onlineException_OnlineValidationCylindersIsProduced; }
			set
			{
				// This key has no "Exception" suffix, unlike its neighbours. Code that derives
				// keys from exception type names by appending that suffix would not find this
				// property.
				_onlineException_OnlineValidationCylindersIsProduced = value; Changed("OnlineException_OnlineValidationCylindersIsProduced");
			}
		}

		/// <summary>
		/// The Master AA-Key is needed to perform this operation
		/// </summary>
		[DefaultValue("The Master AA-Key is needed to perform this operation")]
		public String OnlineException_OnlineValidationTokenMustBeTheMasterAAKeyException
		{
			get { return _onlineException_OnlineValidationTokenMustBeTheMasterAAKeyException; }
			set
			{
				_onlineException_OnlineValidationTokenMustBeTheMasterAAKeyException = value; Changed("OnlineException_OnlineValidationTokenMustBeTheMasterAAKeyException");
			}
		}

		/// <summary>
		/// The AA-Key is not valid
		/// </summary>
		[DefaultValue("The AA-Key is not valid")]
		public String OnlineException_OnlineValidationAAKeysAAKeyNotValidException
		{
			get { return _onlineException_OnlineValidationAAKeysAAKeyNotValidException; }
			set
			{
				_onlineException_OnlineValidationAAKeysAAKeyNotValidException = value; Changed("OnlineException_OnlineValidationAAKeysAAKeyNotValidException");
			}
		}

		/// <summary>
		/// Only normal AA-Keys can be deleted
		/// </summary>
		[DefaultValue("Only normal AA-Keys can be deleted")]
		public String EntityException_AAKeyOnlyNormalAAKeysCanBeDeletedException
		{
			get { return _entityException_AAKeyOnlyNormalAAKeysCanBeDeletedException; }
			set
			{
				_entityException_AAKeyOnlyNormalAAKeysCanBeDeletedException = value; Changed("EntityException_AAKeyOnlyNormalAAKeysCanBeDeletedException");
			}
		}

		/// <summary>
		/// An error occurred while creating the CLIQ Express key
		/// </summary>
		[DefaultValue("An error occurred while creating the CLIQ Express key")]
		public String EntityException_RKeyNotCreatedException
		{
			get { return _entityException_RKeyNotCreatedException; }
			set
			{
				_entityException_RKeyNotCreatedException = value; Changed("EntityException_RKeyNotCreatedException");
			}
		}

		/// <summary>
		/// The CLIQ Express key was not found
		/// </summary>
		[DefaultValue("The CLIQ Express key was not found")]
		public String EntityException_RKeyNotFoundException
		{
			get { return _entityException_RKeyNotFoundException; }
			set
			{
				_entityException_RKeyNotFoundException = value; Changed("EntityException_RKeyNotFoundException");
			}
		}

		/// <summary>
		/// An error occurred while deleting the CLIQ Express key
		/// </summary>
		[DefaultValue("An error occurred while deleting the CLIQ Express key")]
		public String EntityException_RKeyNotDeletedException
		{
			get { return _entityException_RKeyNotDeletedException; }
			set
			{
				_entityException_RKeyNotDeletedException = value; Changed("EntityException_RKeyNotDeletedException");
			}
		}

		/// <summary>
		/// The system number already exists in the secure database
		/// </summary>
		[DefaultValue("The system number already exists in the secure database")]
		public String OnlineException_OnlineSecureServerSystemsCYMENEXAlreadyExistsException
		{
			get { return _onlineException_OnlineSecureServerSystemsCYMENEXAlreadyExistsException; }
			set
			{
				_onlineException_OnlineSecureServerSystemsCYMENEXAlreadyExistsException = value; Changed("OnlineException_OnlineSecureServerSystemsCYMENEXAlreadyExistsException");
			}
		}

		/// <summary>
		/// An AA-Key is needed to perform this operation
		/// </summary>
		[DefaultValue("An AA-Key is needed to perform this operation")]
		public String OnlineException_OnlineValidationTokenMustBeAAKeyException
		{
			get { return _onlineException_OnlineValidationTokenMustBeAAKeyException; }
			set
			{
				_onlineException_OnlineValidationTokenMustBeAAKeyException = value; Changed("OnlineException_OnlineValidationTokenMustBeAAKeyException");
			}
		}

		/// <summary>
		/// The CLIQ Express Key is not valid
		/// </summary>
		[DefaultValue("The CLIQ Express Key is not valid")]
		public String OnlineException_OnlineValidationRKeysRKeyNotValidException
		{
			get { return _onlineException_OnlineValidationRKeysRKeyNotValidException; }
			set
			{
				_onlineException_OnlineValidationRKeysRKeyNotValidException = value; Changed("OnlineException_OnlineValidationRKeysRKeyNotValidException");
			}
		}

		/// <summary>
		/// Length of the system number is not valid
		/// </summary>
		[DefaultValue("Length of the system number is not valid")]
		public String OnlineException_OnlineValidationSystemsCYMENEXNotValidException
		{
			get { return _onlineException_OnlineValidationSystemsCYMENEXNotValidException; }
			set
			{
				_onlineException_OnlineValidationSystemsCYMENEXNotValidException = value; Changed("OnlineException_OnlineValidationSystemsCYMENEXNotValidException");
			}
		}

		/// <summary>
		/// The system number must be auto-generated but this installation is not allowed to use the system number generator.
		/// </summary>
		[DefaultValue("The system number must be auto-generated but this installation is not allowed to use the system number generator.")]
		public String OnlineException_OnlineValidationSystemsInstallationDoesNotAllowToAutogenerateCYMENEXException
		{
			get { return _onlineException_OnlineValidationSystemsInstallationDoesNotAllowToAutogenerateCYMENEXException; }
			set
			{
				// The default text ends with a full stop, unlike most other defaults in this
				// group. Translations keyed to this property keep whatever punctuation they are
				// given.
				_onlineException_OnlineValidationSystemsInstallationDoesNotAllowToAutogenerateCYMENEXException = value; Changed("OnlineException_OnlineValidationSystemsInstallationDoesNotAllowToAutogenerateCYMENEXException");
			}
		}

		/// <summary>
		/// The installation is not allowed to use the Secure Cards to extract the System Number
		/// </summary>
		[DefaultValue("The installation is not allowed to use the Secure Cards to extract the System Number")]
		public String OnlineException_OnlineValidationSystemsInstallationDoesNotAllowToUseIDCardsToExtractCYMENEXException
		{
			get { return _onlineException_OnlineValidationSystemsInstallationDoesNotAllowToUseIDCardsToExtractCYMENEXException; }
			set
			{
				_onlineException_OnlineValidationSystemsInstallationDoesNotAllowToUseIDCardsToExtractCYMENEXException = value; Changed("OnlineException_OnlineValidationSystemsInstallationDoesNotAllowToUseIDCardsToExtractCYMENEXException");
			}
		}

		/// <summary>
		/// The installation that the new system will belong to is not valid or it is not allowed
		/// </summary>
		[DefaultValue("The installation that the new system will belong to is not valid or it is not allowed")]
		public String OnlineException_OnlineValidationSystemsIDInstallationForNewSystemNotAllowedException
		{
			get { return _onlineException_OnlineValidationSystemsIDInstallationForNewSystemNotAllowedException; }
			set
			{
				// Every property in this group follows the same contract. A string default is
				// given through DefaultValue, and the setter stores the value and then notifies
				// listeners by the exact property name.
				_onlineException_OnlineValidationSystemsIDInstallationForNewSystemNotAllowedException = value; Changed("OnlineException_OnlineValidationSystemsIDInstallationForNewSystemNotAllowedException");
			}
		}
		/// <summary>
		/// Error while deleting the AA-Key
		/// </summary>
		[DefaultValue("Error while deleting the AA-Key")]
		public String CLIQAPIException_CLIQAPISystemKeysManagerDeleteAAKeyException
		{
			get { return _cLIQAPIException_CLIQAPISystemKeysManagerDeleteAAKeyException; }
			set
			{
				// The summary and default text say "AA-Key". The notification key is the full
				// property name with the CLIQAPIException_ prefix.
				_cLIQAPIException_CLIQAPISystemKeysManagerDeleteAAKeyException = value; Changed("CLIQAPIException_CLIQAPISystemKeysManagerDeleteAAKeyException");
			}
		}

		/// <summary>
		/// Error while deleting the R-Key
		/// </summary>
		[DefaultValue("Error while deleting the R-Key")]
		public String CLIQAPIException_CLIQAPISystemKeysManagerDeleteRKeyException
		{
			get { return _cLIQAPIException_CLIQAPISystemKeysManagerDeleteRKeyException; }
			set
			{
				_cLIQAPIException_CLIQAPISystemKeysManagerDeleteRKeyException = value; Changed("CLIQAPIException_CLIQAPISystemKeysManagerDeleteRKeyException");
			}
		}

		/// <summary>
		/// Key not found
		/// </summary>
		[DefaultValue("Key not found")]
		public String CLIQAPIException_CLIQAPISystemKeysManagerSystemKeyNotFoundException
		{
			get { return _cLIQAPIException_CLIQAPISystemKeysManagerSystemKeyNotFoundException; }
			set
			{
				// A short default such as "Key not found" is still only metadata. The field is not
				// filled from it by this class.
				_cLIQAPIException_CLIQAPISystemKeysManagerSystemKeyNotFoundException = value; Changed("CLIQAPIException_CLIQAPISystemKeysManagerSystemKeyNotFoundException");
			}
		}

		/// <summary>
		/// The key type is not valid
		/// </summary>
		[DefaultValue("The key type is not valid")]
		public String EntityException_KeyTypeNotValidException
		{
			get { return _entityException_KeyTypeNotValidException; }
			set
			{
				_entityException_KeyTypeNotValidException = value; Changed("EntityException_KeyTypeNotValidException");
			}
		}

		/// <summary>
		/// The secure card is needed but it has not been specified
		/// </summary>
		[DefaultValue("The secure card is needed but it has not been specified")]
		public String OnlineException_OnlineValidationSystemsSecureCardNotDefinedButNeededException
		{
			get { return _onlineException_OnlineValidationSystemsSecureCardNotDefinedButNeededException; }
			set
			{
				_onlineException_OnlineValidationSystemsSecureCardNotDefinedButNeededException = value; Changed("OnlineException_OnlineValidationSystemsSecureCardNotDefinedButNeededException");
			}
		}

		/// <summary>
		/// Length of the ID Card is not valid
		/// </summary>
		[DefaultValue("Length of the ID Card is not valid")]
		public String OnlineException_OnlineValidationSystemsIDCardNotValidException
		{
			get { return _onlineException_OnlineValidationSystemsIDCardNotValidException; }
			set
			{
				_onlineException_OnlineValidationSystemsIDCardNotValidException = value; Changed("OnlineException_OnlineValidationSystemsIDCardNotValidException");
			}
		}

		/// <summary>
		/// This ID Card is not assigned to any system
		/// </summary>
		[DefaultValue("This ID Card is not assigned to any system")]
		public String OnlineException_OnlineSecureServerSystemsIDCardNotExistingException
		{
			get { return _onlineException_OnlineSecureServerSystemsIDCardNotExistingException; }
			set
			{
				_onlineException_OnlineSecureServerSystemsIDCardNotExistingException = value; Changed("OnlineException_OnlineSecureServerSystemsIDCardNotExistingException");
			}
		}

		/// <summary>
		/// An error occurred while updating the firmware because it is already assigned to a preselected electronic product
		/// </summary>
		[DefaultValue("An error occurred while updating the firmware because it is already assigned to a preselected electronic product")]
		public String EntityException_FirmwareNotUpdatedIsAssignedForPreSelectedException
		{
			get { return _entityException_FirmwareNotUpdatedIsAssignedForPreSelectedException; }
			set
			{
				// The firmware and downloader messages for preselected products mirror the earlier
				// pair about CLIQ preparation. Each pair uses its own distinct property name for
				// notification.
				_entityException_FirmwareNotUpdatedIsAssignedForPreSelectedException = value; Changed("EntityException_FirmwareNotUpdatedIsAssignedForPreSelectedException");
			}
		}

		/// <summary>
		/// An error occurred while updating the downloader because it is assigned to a preselected electronic product
		/// </summary>
		[DefaultValue("An error occurred while updating the downloader because it is assigned to a preselected electronic product")]
		public String EntityException_DownloadersNotUpdatedIsAssignedForPreSelectedException
		{
			get { return _entityException_DownloadersNotUpdatedIsAssignedForPreSelectedException; }
			set
			{
				// As with every setter here, null is stored as is and Changed is still raised, so
				// consumers of this message must tolerate a null value.
				_entityException_DownloadersNotUpdatedIsAssignedForPreSelectedException = value; Changed("EntityException_DownloadersNotUpdatedIsAssignedForPreSelectedException");
			}
		}
	}
}
