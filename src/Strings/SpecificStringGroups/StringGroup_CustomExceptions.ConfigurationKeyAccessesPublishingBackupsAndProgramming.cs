/*
 * Holds the user-facing error messages as string properties, one per error case. The cases cover
 * installation rights, maintenance mode, prefix checks, electronic products, downloaders,
 * firmware, key accesses, systems, publishing, backups and element programming. Each property
 * reads and writes a private field, and its setter stores the new text and then calls Changed with
 * the property's own name written out as a literal. The English wording sits only in each
 * property's DefaultValue attribute from System.ComponentModel. That attribute is metadata and
 * does not assign anything by itself. Two of the messages carry a {0} placeholder and need one
 * argument when they are formatted.
 */
using System.ComponentModel;

namespace Strings.SpecificStringGroups
{
	public partial class StringGroup_CustomExceptions : StringGroupBase
	{


		/// <summary>
		/// The DefaultValue attribute only records the intended starting text. Reading it needs
		/// reflection or TypeDescriptor, and until something copies it into the field, the property
		/// returns whatever the field was initialised with.
		/// </summary>
		[DefaultValue("You cannot disable the show system list to locksmiths for factory installation")]
		public string CustomizationException_InstallationRightsLogicCannotDisableShowSystemListToLocksmithsForFactoryInstallationException
		{
			// Returns the stored field as is, with no fallback to the DefaultValue text, so an
			// unassigned or null field comes back unchanged.
			get
			{
				return _customizationException_InstallationRightsLogicCannotDisableShowSystemListToLocksmithsForFactoryInstallationException;
			}
			// Any value is accepted, null included, and it is not compared with the current text,
			// so assigning the same message again still reaches Changed.
			set
			{
				// The field is written before Changed runs, so anything that Changed triggers and
				// that reads this property sees the new text rather than the old one.
				_customizationException_InstallationRightsLogicCannotDisableShowSystemListToLocksmithsForFactoryInstallationException = value;
				// The name passed to Changed is a hand-written literal equal to the property name.
				// The compiler does not tie them together, so renaming the property without
				// editing this string leaves the two different.
				Changed("CustomizationException_InstallationRightsLogicCannotDisableShowSystemListToLocksmithsForFactoryInstallationException");
			}
		}


		/// <summary>
		/// A fixed sentence with no placeholder. If a caller passes it to string.Format with extra
		/// arguments, those arguments are ignored and the sentence comes back unchanged.
		/// </summary>
		[DefaultValue("The server is in maintenance mode")]
		public string OthersBaseException_ServerIsInMaintenanceModeException
		{
			get
			{
				return _othersBaseException_ServerIsInMaintenanceModeException;
			}
			set
			{
				_othersBaseException_ServerIsInMaintenanceModeException = value;
				Changed("OthersBaseException_ServerIsInMaintenanceModeException");
			}
		}


		/// <summary>
		/// This is the first of two prefix messages with nearly identical wording. This one names
		/// the generator prefix, and the one further down names the system no. generator prefix, so
		/// their texts must stay distinct for users to tell which prefix failed.
		/// </summary>
		[DefaultValue("The prefix contains characters that are not allowed.")]
		public string OnlineException_OnlineValidationSystemCYMENEXGeneratorPrefixCannotContainNonAlphanumericCharactersException_ThereAreSomeCharactersNotAllowedInThePrefix
		{
			get
			{
				return _onlineException_OnlineValidationSystemCYMENEXGeneratorPrefixCannotContainNonAlphanumericCharactersException_ThereAreSomeCharactersNotAllowedInThePrefix;
			}
			set
			{
				_onlineException_OnlineValidationSystemCYMENEXGeneratorPrefixCannotContainNonAlphanumericCharactersException_ThereAreSomeCharactersNotAllowedInThePrefix = value;
				Changed("OnlineException_OnlineValidationSystemCYMENEXGeneratorPrefixCannotContainNonAlphanumericCharactersException_ThereAreSomeCharactersNotAllowedInThePrefix");
			}
		}



		/// <summary>
		/// It sits between the two prefix messages, and its default lists the permitted ranges a-z,
		/// A-Z and 0-9. Under that rule "AB12" qualifies, while "AB-12" and "ÄB12" do not. The
		/// trailing 2 is part of the identifier and must match in the Changed literal.
		/// </summary>
		[DefaultValue("Letters between a-z, A-Z and numbers 0-9")]
		public string EnterTheCorrectWords2
		{
			get
			{
				return _enterTheCorrectWords2;
			}
			set
			{
				_enterTheCorrectWords2 = value;
				Changed("EnterTheCorrectWords2");
			}
		}




		/// <summary>
		/// This is the second prefix message, worded for the system no. generator prefix. It shares
		/// its closing clause with the message above, and only the subject differs.
		/// </summary>
		[DefaultValue("The system no. generator prefix contains characters that are not allowed.")]
		public string OnlineException_OnlineValidationSystemsPrefixCannotContainNonAlphanumericCharactersException_ThereAreSomeCharactersNotAllowedInThePrefix
		{
			get
			{
				return _onlineException_OnlineValidationSystemsPrefixCannotContainNonAlphanumericCharactersException_ThereAreSomeCharactersNotAllowedInThePrefix;
			}
			set
			{
				_onlineException_OnlineValidationSystemsPrefixCannotContainNonAlphanumericCharactersException_ThereAreSomeCharactersNotAllowedInThePrefix = value;
				Changed("OnlineException_OnlineValidationSystemsPrefixCannotContainNonAlphanumericCharactersException_ThereAreSomeCharactersNotAllowedInThePrefix");
			}
		}

		/// <summary>
		/// The text states a divisibility rule for the shutdown timeout. For example, 9 gives 9 mod
		/// 3 = 0 and is accepted by the rule, while 10 gives 10 mod 3 = 1 and matches this message.
		/// </summary>
		[DefaultValue("The shutdown timeout value is not a multiple of three")]
		public string EntityException_ElectronicProductsShutDownTimeOutNotMultipleException
		{
			get
			{
				return _entityException_ElectronicProductsShutDownTimeOutNotMultipleException;
			}
			set
			{
				_entityException_ElectronicProductsShutDownTimeOutNotMultipleException = value;
				Changed("EntityException_ElectronicProductsShutDownTimeOutNotMultipleException");
			}
		}


		/// <summary>
		/// This reports an invalid side value for cylinder programming. It is separate from the
		/// lockchart side message in the key-access group, so the two side checks produce different
		/// texts.
		/// </summary>
		[DefaultValue("The value for the programming cylinder side is not valid")]
		public string EntityException_CylinderProgrammingValueSideIsNotValid
		{
			get
			{
				return _entityException_CylinderProgrammingValueSideIsNotValid;
			}
			set
			{
				_entityException_CylinderProgrammingValueSideIsNotValid = value;
				Changed("EntityException_CylinderProgrammingValueSideIsNotValid");
			}
		}


		/// <summary>
		/// This covers registering an R-Key with the Digital Content Server. The AA-Key message
		/// below mirrors it word for word except for the key kind, so translated values should keep
		/// that single difference.
		/// </summary>
		[DefaultValue("It is not possible to register the new R-Key into the Digital Content Server")]
		public string EntityException_RKeyNotPossibleToRegisterInDSC
		{
			get
			{
				return _entityException_RKeyNotPossibleToRegisterInDSC;
			}
			set
			{
				_entityException_RKeyNotPossibleToRegisterInDSC = value;
				Changed("EntityException_RKeyNotPossibleToRegisterInDSC");
			}
		}


		/// <summary>
		/// This is the AA-Key counterpart of the registration failure above.
		/// </summary>
		[DefaultValue("It is not possible to register the new AA-Key into the Digital Content Server")]
		public string EntityException_AAKeyNotPossibleToRegisterInDSC
		{
			get
			{
				return _entityException_AAKeyNotPossibleToRegisterInDSC;
			}
			set
			{
				_entityException_AAKeyNotPossibleToRegisterInDSC = value;
				Changed("EntityException_AAKeyNotPossibleToRegisterInDSC");
			}
		}


		/// <summary>
		/// This one has no placeholder, unlike the two certificate messages further down that take
		/// {0}. Adding {0} to a replacement value would make string.Format throw FormatException
		/// when it is called without an argument.
		/// </summary>
		[DefaultValue("Certificate to connect to the Digital Content Server not found")]
		public string DCSBaseException_DCSCertificateNotFound
		{
			get
			{
				return _dCSBaseException_DCSCertificateNotFound;
			}
			set
			{
				_dCSBaseException_DCSCertificateNotFound = value;
				Changed("DCSBaseException_DCSCertificateNotFound");
			}
		}

		/// <summary>
		/// This covers a failure while encoding the user setup options.
		/// </summary>
		[DefaultValue("Error while encoding the user setup options")]
		public string CustomizationException_UserSetupOptionsErrorWhileEncodingSetupOptions
		{
			get
			{
				return _customizationException_UserSetupOptionsErrorWhileEncodingSetupOptions;
			}
			set
			{
				_customizationException_UserSetupOptionsErrorWhileEncodingSetupOptions = value;
				Changed("CustomizationException_UserSetupOptionsErrorWhileEncodingSetupOptions");
			}
		}


		/// <summary>
		/// This reports a failed update of the automatic backup settings. It sits with the
		/// configuration-data messages rather than with the backup request messages further down.
		/// </summary>
		[DefaultValue("An error occurred while updating the backup automatic settings")]
		public string CustomizationException_ConfigurationDataAErrorOccurredWhileUpdatingTheBackupAutomaticSettings
		{
			get
			{
				return _customizationException_ConfigurationDataAErrorOccurredWhileUpdatingTheBackupAutomaticSettings;
			}
			set
			{
				_customizationException_ConfigurationDataAErrorOccurredWhileUpdatingTheBackupAutomaticSettings = value;
				Changed("CustomizationException_ConfigurationDataAErrorOccurredWhileUpdatingTheBackupAutomaticSettings");
			}
		}


		/// <summary>
		/// This one is about Digital Content Server settings that exist but are invalid. The next
		/// property covers settings that are absent, so callers pick between the two by whether
		/// anything was found.
		/// </summary>
		[DefaultValue("Digital Content Server configuration settings not valid")]
		public string CustomizationException_ConfigurationDataDSCConfigurationNotValid
		{
			get
			{
				return _customizationException_ConfigurationDataDSCConfigurationNotValid;
			}
			set
			{
				_customizationException_ConfigurationDataDSCConfigurationNotValid = value;
				Changed("CustomizationException_ConfigurationDataDSCConfigurationNotValid");
			}
		}


		/// <summary>
		/// This covers missing Digital Content Server settings, the absent-data counterpart of the
		/// message above.
		/// </summary>
		[DefaultValue("Digital Content Server settings not found")]
		public string CustomizationException_ConfigurationDataDSCSettingsNotFound
		{
			get
			{
				return _customizationException_ConfigurationDataDSCSettingsNotFound;
			}
			set
			{
				_customizationException_ConfigurationDataDSCSettingsNotFound = value;
				Changed("CustomizationException_ConfigurationDataDSCSettingsNotFound");
			}
		}


		/// <summary>
		/// The text speaks of preselected electronic products data that could not be found. Compare
		/// it with the programming message further down that reports no preselected product for a
		/// kind of element.
		/// </summary>
		[DefaultValue("Preselected electronic products data could not be found")]
		public string CustomizationException_ConfigurationDataCannotBeFound
		{
			get
			{
				return _customizationException_ConfigurationDataCannotBeFound;
			}
			set
			{
				_customizationException_ConfigurationDataCannotBeFound = value;
				Changed("CustomizationException_ConfigurationDataCannotBeFound");
			}
		}





		/// <summary>
		/// This reports that the counters for a system could not be created.
		/// </summary>
		[DefaultValue("It was not possible to create the counters for the system")]
		public string CountersBaseException_SystemCountersNotPossibleToCreate
		{
			get
			{
				return _countersBaseException_SystemCountersNotPossibleToCreate;
			}
			set
			{
				_countersBaseException_SystemCountersNotPossibleToCreate = value;
				Changed("CountersBaseException_SystemCountersNotPossibleToCreate");
			}
		}


		/// <summary>
		/// This is a composite format string with one placeholder in the middle of the sentence.
		/// For example, string.Format(text, "server") yields "The certificate for the server is
		/// expired". A replacement value must keep {0}, and adding {1} makes a one-argument call
		/// throw FormatException.
		/// </summary>
		[DefaultValue("The certificate for the {0} is expired")]
		public string CertificateException_CertificateExpired
		{
			get
			{
				return _certificateException_CertificateExpired;
			}
			set
			{
				_certificateException_CertificateExpired = value;
				Changed("CertificateException_CertificateExpired");
			}
		}


		/// <summary>
		/// The single placeholder here ends the sentence. For example, string.Format(text,
		/// "device") yields "There is not a valid certificate to use with this device".
		/// </summary>
		[DefaultValue("There is not a valid certificate to use with this {0}")]
		public string CertificateException_CertificateNotValid
		{
			get
			{
				return _certificateException_CertificateNotValid;
			}
			set
			{
				_certificateException_CertificateNotValid = value;
				Changed("CertificateException_CertificateNotValid");
			}
		}

		/// <summary>
		/// This is the first of four downloader-deletion messages. Three of them name the
		/// assignment that blocks the deletion, and the fourth reports that restoring the binary
		/// data failed. The firmware messages below repeat the same four cases.
		/// </summary>
		[DefaultValue("An error occurred while deleting the downloader because it is assigned to an electronic product")]
		public string EntityException_DownloadersAssignedToAnElectronicProduct
		{
			get
			{
				return _entityException_DownloadersAssignedToAnElectronicProduct;
			}
			set
			{
				_entityException_DownloadersAssignedToAnElectronicProduct = value;
				Changed("EntityException_DownloadersAssignedToAnElectronicProduct");
			}
		}


		/// <summary>
		/// This is the deletion blocked because the downloader is assigned for preparation rather
		/// than to a product.
		/// </summary>
		[DefaultValue("An error occurred while deleting the downloader because it is assigned for CLIQ preparation")]
		public string EntityException_DownloaderAssignedForCLIQPreparation
		{
			get
			{
				return _entityException_DownloaderAssignedForCLIQPreparation;
			}
			set
			{
				_entityException_DownloaderAssignedForCLIQPreparation = value;
				Changed("EntityException_DownloaderAssignedForCLIQPreparation");
			}
		}


		/// <summary>
		/// This is the deletion blocked by an assignment to a pre-selected electronic product, as
		/// opposed to an ordinary one.
		/// </summary>
		[DefaultValue("An error occurred while deleting the downloader because it is assigned to a pre-selected electronic product")]
		public string EntityException_DownloadersAssignedToPreSelectedElectronicProduct
		{
			get
			{
				return _entityException_DownloadersAssignedToPreSelectedElectronicProduct;
			}
			set
			{
				_entityException_DownloadersAssignedToPreSelectedElectronicProduct = value;
				Changed("EntityException_DownloadersAssignedToPreSelectedElectronicProduct");
			}
		}


		/// <summary>
		/// This one reports two failures together: the deletion went wrong and the downloader
		/// binary data could not be put back.
		/// </summary>
		[DefaultValue("There was an error while deleting the downloader and it has not been possible to restore the downloader binary data ")]
		public string EntityException_DownloadersCouldNotBePossibleToRestoreTheDownloaderBinaryData
		{
			get
			{
				return _entityException_DownloadersCouldNotBePossibleToRestoreTheDownloaderBinaryData;
			}
			set
			{
				_entityException_DownloadersCouldNotBePossibleToRestoreTheDownloaderBinaryData = value;
				Changed("EntityException_DownloadersCouldNotBePossibleToRestoreTheDownloaderBinaryData");
			}
		}


		/// <summary>
		/// This is the deletion of an electronic product blocked because the product is assigned to
		/// an element.
		/// </summary>
		[DefaultValue("An error occurred while deleting the electronic product because it is assigned to an element")]
		public string EntityException_ElectronicProductAssignedToAnElement
		{
			get
			{
				return _entityException_ElectronicProductAssignedToAnElement;
			}
			set
			{
				_entityException_ElectronicProductAssignedToAnElement = value;
				Changed("EntityException_ElectronicProductAssignedToAnElement");
			}
		}


		/// <summary>
		/// This is the first firmware-deletion message, matching the downloader case for an
		/// assigned electronic product.
		/// </summary>
		[DefaultValue("An error occurred while deleting the firmware because it is assigned to an electronic product")]
		public string EntityException_FirmwareAssignedToAnElectronicProduct
		{
			get
			{
				return _entityException_FirmwareAssignedToAnElectronicProduct;
			}
			set
			{
				_entityException_FirmwareAssignedToAnElectronicProduct = value;
				Changed("EntityException_FirmwareAssignedToAnElectronicProduct");
			}
		}


		/// <summary>
		/// This is the firmware counterpart of the blocked deletion for preparation.
		/// </summary>
		[DefaultValue("An error occurred while deleting the firmware because it is assigned for CLIQ preparation")]
		public string EntityException_FirmwareAssignedForCLIQPreparation
		{
			get
			{
				return _entityException_FirmwareAssignedForCLIQPreparation;
			}
			set
			{
				_entityException_FirmwareAssignedForCLIQPreparation = value;
				Changed("EntityException_FirmwareAssignedForCLIQPreparation");
			}
		}


		/// <summary>
		/// This is the firmware counterpart of the blocked deletion for a pre-selected electronic
		/// product.
		/// </summary>
		[DefaultValue("An error occurred while deleting the firmware because it is assigned to a pre-selected electronic product")]
		public string EntityException_FirmwareAssignedToAPreSelectedElectronicProduct
		{
			get
			{
				return _entityException_FirmwareAssignedToAPreSelectedElectronicProduct;
			}
			set
			{
				_entityException_FirmwareAssignedToAPreSelectedElectronicProduct = value;
				Changed("EntityException_FirmwareAssignedToAPreSelectedElectronicProduct");
			}
		}


		/// <summary>
		/// This is the firmware counterpart of the failed deletion with failed restore of the
		/// binary data.
		/// </summary>
		[DefaultValue("There was an error while deleting the firmware and it has not been possible to restore the firmware binary data ")]
		public string EntityException_FirmwareNotPossibleToRestoreTheBinaryData
		{
			get
			{
				return _entityException_FirmwareNotPossibleToRestoreTheBinaryData;
			}
			set
			{
				_entityException_FirmwareNotPossibleToRestoreTheBinaryData = value;
				Changed("EntityException_FirmwareNotPossibleToRestoreTheBinaryData");
			}
		}

		/// <summary>
		/// This opens the key-access group, which runs down to the update failure message. This
		/// message covers a read of the key accesses that could not be completed.
		/// </summary>
		[DefaultValue("It is not possible to retrieve the key accesses")]
		public string EntityException_KeyAccessesIsNotPossibleToRetrieveTheKeyAccesses
		{
			get
			{
				return _entityException_KeyAccessesIsNotPossibleToRetrieveTheKeyAccesses;
			}
			set
			{
				_entityException_KeyAccessesIsNotPossibleToRetrieveTheKeyAccesses = value;
				Changed("EntityException_KeyAccessesIsNotPossibleToRetrieveTheKeyAccesses");
			}
		}


		/// <summary>
		/// This covers an invalid lockchart side value, which is distinct from the cylinder
		/// programming side message above.
		/// </summary>
		[DefaultValue("The lockchart side value is not valid")]
		public string EntityException_KeyAccessesLockchartSideIsNotValid
		{
			get
			{
				return _entityException_KeyAccessesLockchartSideIsNotValid;
			}
			set
			{
				_entityException_KeyAccessesLockchartSideIsNotValid = value;
				Changed("EntityException_KeyAccessesLockchartSideIsNotValid");
			}
		}


		/// <summary>
		/// This covers an invalid lockchart paint mode value.
		/// </summary>
		[DefaultValue("The lockchart paint mode value is not valid")]
		public string EntityException_KeyAccessesLockchartPaintModeIsNotValid
		{
			get
			{
				return _entityException_KeyAccessesLockchartPaintModeIsNotValid;
			}
			set
			{
				_entityException_KeyAccessesLockchartPaintModeIsNotValid = value;
				Changed("EntityException_KeyAccessesLockchartPaintModeIsNotValid");
			}
		}


		/// <summary>
		/// This covers a failure while creating key accesses.
		/// </summary>
		[DefaultValue("An error occurred creating key accesses")]
		public string EntityException_KeyAccessesErrorWhileCreating
		{
			get
			{
				return _entityException_KeyAccessesErrorWhileCreating;
			}
			set
			{
				_entityException_KeyAccessesErrorWhileCreating = value;
				Changed("EntityException_KeyAccessesErrorWhileCreating");
			}
		}

		/// <summary>
		/// This reports that a single key access was not found.
		/// </summary>
		[DefaultValue("Key access not found")]
		public string EntityException_KeyAccessesNotFound
		{
			get
			{
				return _entityException_KeyAccessesNotFound;
			}
			set
			{
				_entityException_KeyAccessesNotFound = value;
				Changed("EntityException_KeyAccessesNotFound");
			}
		}


		/// <summary>
		/// This reports that a range of key accesses was not created, as opposed to a single
		/// creation failure.
		/// </summary>
		[DefaultValue("Key accesses range not created")]
		public string EntityException_KeyAccessesRangeNotCreated
		{
			get
			{
				return _entityException_KeyAccessesRangeNotCreated;
			}
			set
			{
				_entityException_KeyAccessesRangeNotCreated = value;
				Changed("EntityException_KeyAccessesRangeNotCreated");
			}
		}


		/// <summary>
		/// This refuses an access change because the electronic key is locked. It describes a
		/// blocked change rather than a failed one.
		/// </summary>
		[DefaultValue("It is not possible to change the access because the electronic key is locked")]
		public string EntityException_KeyAccessesElectronicProductIsLocked
		{
			get
			{
				return _entityException_KeyAccessesElectronicProductIsLocked;
			}
			set
			{
				_entityException_KeyAccessesElectronicProductIsLocked = value;
				Changed("EntityException_KeyAccessesElectronicProductIsLocked");
			}
		}


		/// <summary>
		/// This refuses an access change because the cylinder is already programmed, which is the
		/// cylinder-side counterpart of the locked-key message.
		/// </summary>
		[DefaultValue("It is not possible to change the access because the cylinder has been already programmed")]
		public string EntityException_KeyAccessesCylinderHasBeenAlreadyProgrammed
		{
			get
			{
				return _entityException_KeyAccessesCylinderHasBeenAlreadyProgrammed;
			}
			set
			{
				_entityException_KeyAccessesCylinderHasBeenAlreadyProgrammed = value;
				Changed("EntityException_KeyAccessesCylinderHasBeenAlreadyProgrammed");
			}
		}


		/// <summary>
		/// This covers a failure while updating key accesses, the update counterpart of the
		/// creation message.
		/// </summary>
		[DefaultValue("An error occurred while updating the key accesses")]
		public string EntityException_KeyAccessesErrorWhileUpdating
		{
			get
			{
				return _entityException_KeyAccessesErrorWhileUpdating;
			}
			set
			{
				_entityException_KeyAccessesErrorWhileUpdating = value;
				Changed("EntityException_KeyAccessesErrorWhileUpdating");
			}
		}





		/// <summary>
		/// This starts a short group about systems: opening, closing and the creation limit of the
		/// generator.
		/// </summary>
		[DefaultValue("System could not be opened")]
		public string EntityException_SystemCouldNotBeOpened
		{
			get
			{
				return _entityException_SystemCouldNotBeOpened;
			}
			set
			{
				_entityException_SystemCouldNotBeOpened = value;
				Changed("EntityException_SystemCouldNotBeOpened");
			}
		}


		/// <summary>
		/// This covers an error raised while closing a system, paired with the open failure above.
		/// </summary>
		[DefaultValue("An error occurred while closing the system")]
		public string EntityException_SystemErrorWhileClosing
		{
			get
			{
				return _entityException_SystemErrorWhileClosing;
			}
			set
			{
				_entityException_SystemErrorWhileClosing = value;
				Changed("EntityException_SystemErrorWhileClosing");
			}
		}


		/// <summary>
		/// This reports that the generator can create no more systems. It is a limit being reached
		/// rather than an invalid prefix.
		/// </summary>
		[DefaultValue("The system CYMENEX generator has reached the limit for creating systems")]
		public string EntityException_SystemCYMENEXGeneratorHasReachedTheLimitOfSystemsToCreate
		{
			get
			{
				return _entityException_SystemCYMENEXGeneratorHasReachedTheLimitOfSystemsToCreate;
			}
			set
			{
				_entityException_SystemCYMENEXGeneratorHasReachedTheLimitOfSystemsToCreate = value;
				Changed("EntityException_SystemCYMENEXGeneratorHasReachedTheLimitOfSystemsToCreate");
			}
		}

		/// <summary>
		/// This reports that the user's main email address could not be found.
		/// </summary>
		[DefaultValue("User main email address cannot be found")]
		public string EntityException_UserMainMailAddressCannotBeFound
		{
			get
			{
				return _entityException_UserMainMailAddressCannotBeFound;
			}
			set
			{
				_entityException_UserMainMailAddressCannotBeFound = value;
				Changed("EntityException_UserMainMailAddressCannotBeFound");
			}
		}


		/// <summary>
		/// This starts the publishing messages, which run down to the one about dynamic keys. This
		/// one reports that systems were not published.
		/// </summary>
		[DefaultValue("The systems have not been published")]
		public string PublishingException_TheSystemHaveNotBeenPublished
		{
			get
			{
				return _publishingException_TheSystemHaveNotBeenPublished;
			}
			set
			{
				_publishingException_TheSystemHaveNotBeenPublished = value;
				Changed("PublishingException_TheSystemHaveNotBeenPublished");
			}
		}


		/// <summary>
		/// This covers an invalid status value on a publishing request.
		/// </summary>
		[DefaultValue("The request status value is not valid")]
		public string PublishingException_PublishingRequestStatusNotValid
		{
			get
			{
				return _publishingException_PublishingRequestStatusNotValid;
			}
			set
			{
				_publishingException_PublishingRequestStatusNotValid = value;
				Changed("PublishingException_PublishingRequestStatusNotValid");
			}
		}


		/// <summary>
		/// This is the duplicate case: a publish request for the same system is already stored.
		/// </summary>
		[DefaultValue("A publish request for this system already exists in the database")]
		public string PublishingException_PublishingRequestAlreadyExists
		{
			get
			{
				return _publishingException_PublishingRequestAlreadyExists;
			}
			set
			{
				_publishingException_PublishingRequestAlreadyExists = value;
				Changed("PublishingException_PublishingRequestAlreadyExists");
			}
		}


		/// <summary>
		/// The text states a precondition for publishing, namely that both keys and cylinders must
		/// be programmed.
		/// </summary>
		[DefaultValue("You must have keys and cylinders programmed to publish a system")]
		public string PublishingException_AKeyAndACylinderProgrammedIsNeeded
		{
			get
			{
				return _publishingException_AKeyAndACylinderProgrammedIsNeeded;
			}
			set
			{
				_publishingException_AKeyAndACylinderProgrammedIsNeeded = value;
				Changed("PublishingException_AKeyAndACylinderProgrammedIsNeeded");
			}
		}

		/// <summary>
		/// This is a narrower publishing precondition. Every cylinder that the dynamic keys can
		/// access must be programmed, and one unprogrammed cylinder is enough to block publishing.
		/// </summary>
		[DefaultValue("One or more cylinders accessed by the dynamic key(s) are not programmed, so it is not possible to publish the system")]
		public string PublishingException_CylindersAccessesByDynamicKeysAreNotProgrammed
		{
			get
			{
				return _publishingException_CylindersAccessesByDynamicKeysAreNotProgrammed;
			}
			set
			{
				_publishingException_CylindersAccessesByDynamicKeysAreNotProgrammed = value;
				Changed("PublishingException_CylindersAccessesByDynamicKeysAreNotProgrammed");
			}
		}



		/// <summary>
		/// This starts the backup request messages. This one covers an invalid status value,
		/// mirroring the publishing status message.
		/// </summary>
		[DefaultValue("Backup request status not valid")]
		public string BackupsException_StatusNotValid
		{
			get
			{
				return _backupsException_StatusNotValid;
			}
			set
			{
				_backupsException_StatusNotValid = value;
				Changed("BackupsException_StatusNotValid");
			}
		}


		/// <summary>
		/// This covers an invalid backup request type, which is separate from the status check
		/// above.
		/// </summary>
		[DefaultValue("Backup request type not valid")]
		public string BackupsException_TypeNotValid
		{
			get
			{
				return _backupsException_TypeNotValid;
			}
			set
			{
				_backupsException_TypeNotValid = value;
				Changed("BackupsException_TypeNotValid");
			}
		}


		/// <summary>
		/// This reports that a backup request could not be created.
		/// </summary>
		[DefaultValue("The request to do the backup has not been successfully created")]
		public string BackupsException_TheRequestHasNotBeenSuccessfullyCreated
		{
			get
			{
				return _backupsException_TheRequestHasNotBeenSuccessfullyCreated;
			}
			set
			{
				_backupsException_TheRequestHasNotBeenSuccessfullyCreated = value;
				Changed("BackupsException_TheRequestHasNotBeenSuccessfullyCreated");
			}
		}

		/// <summary>
		/// This reports that the restore information is missing. It is distinct from the missing
		/// backup file message at the end of the class.
		/// </summary>
		[DefaultValue("The restore information was not found")]
		public string BackupsException_TheRestoreInformationWasNotFound
		{
			get
			{
				return _backupsException_TheRestoreInformationWasNotFound;
			}
			set
			{
				_backupsException_TheRestoreInformationWasNotFound = value;
				Changed("BackupsException_TheRestoreInformationWasNotFound");
			}
		}

		/// <summary>
		/// This starts the programming messages, which run to the C-Key and Key preparation cases.
		/// This one rejects an inserted element that is not an ASIC 2 element.
		/// </summary>
		[DefaultValue("The inserted element is not an ASIC 2 element.")]
		public string OnlineException_ProgrammingTheInsertedElementIsNotAnASIC2Element
		{
			get
			{
				return _onlineException_ProgrammingTheInsertedElementIsNotAnASIC2Element;
			}
			set
			{
				_onlineException_ProgrammingTheInsertedElementIsNotAnASIC2Element = value;
				Changed("OnlineException_ProgrammingTheInsertedElementIsNotAnASIC2Element");
			}
		}



		/// <summary>
		/// The text forbids two uses of an element that has already been prepared: programming an
		/// AA key or the express key kind named in the sentence.
		/// </summary>
		[DefaultValue("This element is prepared for a CLIQ Express. It cannot be used for programming an AA or a CLIQ Express key")]
		public string OnlineException_ProgrammingTheElementIsPreparedForACLIQExpress
		{
			get
			{
				return _onlineException_ProgrammingTheElementIsPreparedForACLIQExpress;
			}
			set
			{
				_onlineException_ProgrammingTheElementIsPreparedForACLIQExpress = value;
				Changed("OnlineException_ProgrammingTheElementIsPreparedForACLIQExpress");
			}
		}



		/// <summary>
		/// This is the per-element-kind case of a missing preselected electronic product.
		/// </summary>
		[DefaultValue("There is no preselected electronic product for this kind of element")]
		public string OnlineException_ProgrammingThereIsNotAPreSelectedElectronicProduct
		{
			get
			{
				return _onlineException_ProgrammingThereIsNotAPreSelectedElectronicProduct;
			}
			set
			{
				_onlineException_ProgrammingThereIsNotAPreSelectedElectronicProduct = value;
				Changed("OnlineException_ProgrammingThereIsNotAPreSelectedElectronicProduct");
			}
		}



		/// <summary>
		/// This reports that the identity read back after programming did not match the expected
		/// one.
		/// </summary>
		[DefaultValue("The identity read from the programmed element is not the expected")]
		public string OnlineException_ProgrammingTheIdentityReadIsNotTheExpected
		{
			get
			{
				return _onlineException_ProgrammingTheIdentityReadIsNotTheExpected;
			}
			set
			{
				_onlineException_ProgrammingTheIdentityReadIsNotTheExpected = value;
				Changed("OnlineException_ProgrammingTheIdentityReadIsNotTheExpected");
			}
		}



		/// <summary>
		/// This reports that the ID part of an identity could not be generated.
		/// </summary>
		[DefaultValue("The ID part of the CLIQ Identity could not be generated")]
		public string OnlineException_ProgrammingTheIDPartOfCLIQIdentityCouldNotBeGenerated
		{
			get
			{
				return _onlineException_ProgrammingTheIDPartOfCLIQIdentityCouldNotBeGenerated;
			}
			set
			{
				_onlineException_ProgrammingTheIDPartOfCLIQIdentityCouldNotBeGenerated = value;
				Changed("OnlineException_ProgrammingTheIDPartOfCLIQIdentityCouldNotBeGenerated");
			}
		}



		/// <summary>
		/// This reports that the element's marking could not be saved. A duplicate marking has its
		/// own message below.
		/// </summary>
		[DefaultValue("The marking of the element cannot be saved")]
		public string OnlineException_ProgrammingMarkingCannotBeSaved
		{
			get
			{
				return _onlineException_ProgrammingMarkingCannotBeSaved;
			}
			set
			{
				_onlineException_ProgrammingMarkingCannotBeSaved = value;
				Changed("OnlineException_ProgrammingMarkingCannotBeSaved");
			}
		}



		/// <summary>
		/// This is one of several save failures after programming; this one is for the assigned
		/// electronic product.
		/// </summary>
		[DefaultValue("The electronic product assigned could not be saved")]
		public string OnlineException_ProgrammingElectronicProductAssignedCannotBeSaved
		{
			get
			{
				return _onlineException_ProgrammingElectronicProductAssignedCannotBeSaved;
			}
			set
			{
				_onlineException_ProgrammingElectronicProductAssignedCannotBeSaved = value;
				Changed("OnlineException_ProgrammingElectronicProductAssignedCannotBeSaved");
			}
		}



		/// <summary>
		/// This save failure is for the element's programming information.
		/// </summary>
		[DefaultValue("The programming information of the element could not be saved")]
		public string OnlineException_ProgrammingTheProgrammingInformationCannotBeSaved
		{
			get
			{
				return _onlineException_ProgrammingTheProgrammingInformationCannotBeSaved;
			}
			set
			{
				_onlineException_ProgrammingTheProgrammingInformationCannotBeSaved = value;
				Changed("OnlineException_ProgrammingTheProgrammingInformationCannotBeSaved");
			}
		}



		/// <summary>
		/// This save failure is for the element's traceability information.
		/// </summary>
		[DefaultValue("The traceability information of the element could not be saved")]
		public string OnlineException_ProgrammingTheTraceabilityInformationCannotBeSaved
		{
			get
			{
				return _onlineException_ProgrammingTheTraceabilityInformationCannotBeSaved;
			}
			set
			{
				_onlineException_ProgrammingTheTraceabilityInformationCannotBeSaved = value;
				Changed("OnlineException_ProgrammingTheTraceabilityInformationCannotBeSaved");
			}
		}



		/// <summary>
		/// This is the duplicate marking case, separate from the failed save of a marking above.
		/// </summary>
		[DefaultValue("The marking already exists")]
		public string OnlineException_ProgrammingMarkingAlreadyExists
		{
			get
			{
				return _onlineException_ProgrammingMarkingAlreadyExists;
			}
			set
			{
				_onlineException_ProgrammingMarkingAlreadyExists = value;
				Changed("OnlineException_ProgrammingMarkingAlreadyExists");
			}
		}



		/// <summary>
		/// This reports a failure while generating the next R-Key Group, while the next message
		/// covers setting the installation group.
		/// </summary>
		[DefaultValue("Error generating the next R-Key Group")]
		public string OnlineException_ProgrammingErrorGeneratingTheNextRKeyGroup
		{
			get
			{
				return _onlineException_ProgrammingErrorGeneratingTheNextRKeyGroup;
			}
			set
			{
				_onlineException_ProgrammingErrorGeneratingTheNextRKeyGroup = value;
				Changed("OnlineException_ProgrammingErrorGeneratingTheNextRKeyGroup");
			}
		}



		/// <summary>
		/// This reports a failure while setting the installation R-Key Group. Its capitalised
		/// wording is kept as written in the default.
		/// </summary>
		[DefaultValue("Error Setting the Installation R-Key Group")]
		public string OnlineException_ProgrammingErrorSettingTheInstallationRKeyGroup
		{
			get
			{
				return _onlineException_ProgrammingErrorSettingTheInstallationRKeyGroup;
			}
			set
			{
				_onlineException_ProgrammingErrorSettingTheInstallationRKeyGroup = value;
				Changed("OnlineException_ProgrammingErrorSettingTheInstallationRKeyGroup");
			}
		}



		/// <summary>
		/// This reports that the identity for a key group could not be generated.
		/// </summary>
		[DefaultValue("The key group CLIQ identity could not be generated")]
		public string OnlineException_ProgrammingTheKeyGroupCLIQIdentityCouldNotBeGenerated
		{
			get
			{
				return _onlineException_ProgrammingTheKeyGroupCLIQIdentityCouldNotBeGenerated;
			}
			set
			{
				_onlineException_ProgrammingTheKeyGroupCLIQIdentityCouldNotBeGenerated = value;
				Changed("OnlineException_ProgrammingTheKeyGroupCLIQIdentityCouldNotBeGenerated");
			}
		}



		/// <summary>
		/// This rejects an element that was not prepared. It is the opposite condition of the
		/// already-prepared message above.
		/// </summary>
		[DefaultValue("This element is not prepared. It cannot be used for programming in CLIQ Express")]
		public string OnlineException_ProgrammingTheElementIsNotPrepared
		{
			get
			{
				return _onlineException_ProgrammingTheElementIsNotPrepared;
			}
			set
			{
				_onlineException_ProgrammingTheElementIsNotPrepared = value;
				Changed("OnlineException_ProgrammingTheElementIsNotPrepared");
			}
		}



		/// <summary>
		/// This is the cylinder counterpart of the key group identity failure.
		/// </summary>
		[DefaultValue("The cylinder CLIQ identity group could not be generated")]
		public string OnlineException_ProgrammingTheCylinderCLIQIdentityGroupCouldNotBeGenerated
		{
			get
			{
				return _onlineException_ProgrammingTheCylinderCLIQIdentityGroupCouldNotBeGenerated;
			}
			set
			{
				_onlineException_ProgrammingTheCylinderCLIQIdentityGroupCouldNotBeGenerated = value;
				Changed("OnlineException_ProgrammingTheCylinderCLIQIdentityGroupCouldNotBeGenerated");
			}
		}



		/// <summary>
		/// This is a generation failure for the LOAL of a dynamic key.
		/// </summary>
		[DefaultValue("Error generating the LOAL of dynamic key")]
		public string OnlineException_ProgrammingErrorGeneratingTheLOALofDynamicKey
		{
			get
			{
				return _onlineException_ProgrammingErrorGeneratingTheLOALofDynamicKey;
			}
			set
			{
				_onlineException_ProgrammingErrorGeneratingTheLOALofDynamicKey = value;
				Changed("OnlineException_ProgrammingErrorGeneratingTheLOALofDynamicKey");
			}
		}



		/// <summary>
		/// This is a generation failure for the LOAK and LOUK of a cylinder. The text names both
		/// values, while the property name mentions only the first.
		/// </summary>
		[DefaultValue("Error generating the LOAK and LOUK of cylinder")]
		public string OnlineException_ProgrammingErrorGeneratingTheLOAKOfCylinder
		{
			get
			{
				return _onlineException_ProgrammingErrorGeneratingTheLOAKOfCylinder;
			}
			set
			{
				_onlineException_ProgrammingErrorGeneratingTheLOAKOfCylinder = value;
				Changed("OnlineException_ProgrammingErrorGeneratingTheLOAKOfCylinder");
			}
		}







		/// <summary>
		/// This is a save failure for the element's Daylight Saving Time information.
		/// </summary>
		[DefaultValue("The Daylight Saving Time information of the element could not be saved")]
		public string OnlineException_ProgrammingTheDaylightSavingTimeCouldNotBeSaved
		{
			get
			{
				return _onlineException_ProgrammingTheDaylightSavingTimeCouldNotBeSaved;
			}
			set
			{
				_onlineException_ProgrammingTheDaylightSavingTimeCouldNotBeSaved = value;
				Changed("OnlineException_ProgrammingTheDaylightSavingTimeCouldNotBeSaved");
			}
		}



		/// <summary>
		/// The serial number could not be read, and the text states that programming cannot
		/// continue without it.
		/// </summary>
		[DefaultValue("It is not possible to read the serial number from the element. It cannot be programmed")]
		public string OnlineException_ProgrammingNotPossibleToReadTheSerialNumber
		{
			get
			{
				return _onlineException_ProgrammingNotPossibleToReadTheSerialNumber;
			}
			set
			{
				_onlineException_ProgrammingNotPossibleToReadTheSerialNumber = value;
				Changed("OnlineException_ProgrammingNotPossibleToReadTheSerialNumber");
			}
		}



		/// <summary>
		/// This rejects an element already prepared as a C-Key. The next message covers the plain
		/// Key preparation.
		/// </summary>
		[DefaultValue("This element cannot be programmed because it was prepared to be a C-Key")]
		public string OnlineException_ProgrammingItWasPreparedToBeACKey
		{
			get
			{
				return _onlineException_ProgrammingItWasPreparedToBeACKey;
			}
			set
			{
				_onlineException_ProgrammingItWasPreparedToBeACKey = value;
				Changed("OnlineException_ProgrammingItWasPreparedToBeACKey");
			}
		}



		/// <summary>
		/// This rejects an element already prepared as a Key, the counterpart of the C-Key case
		/// above.
		/// </summary>
		[DefaultValue("This element cannot be programmed because it was prepared to be a Key")]
		public string OnlineException_ProgrammingItWasPreparedToBeAKey
		{
			get
			{
				return _onlineException_ProgrammingItWasPreparedToBeAKey;
			}
			set
			{
				_onlineException_ProgrammingItWasPreparedToBeAKey = value;
				Changed("OnlineException_ProgrammingItWasPreparedToBeAKey");
			}
		}



		/// <summary>
		/// This covers a missing backup file. It belongs to the online group, unlike the backup
		/// request messages, and is separate from missing restore information.
		/// </summary>
		[DefaultValue("The backup file cannot be found")]
		public string OnlineException_BackupStorageFileNotFound
		{
			get
			{
				return _onlineException_BackupStorageFileNotFound;
			}
			set
			{
				_onlineException_BackupStorageFileNotFound = value;
				Changed("OnlineException_BackupStorageFileNotFound");
			}
		}






	}
}
