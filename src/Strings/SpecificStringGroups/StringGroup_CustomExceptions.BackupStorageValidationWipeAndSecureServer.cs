namespace Strings.SpecificStringGroups
{
	/// <summary>
	/// STEX Documented
	/// Contains all the custom exceptions texts.
	/// </summary>
	public partial class StringGroup_CustomExceptions : StringGroupBase
	{
		#region General

		#region BackupStorage

		/// <summary>
		/// STEX Documented
		/// The backup file storage location is not valid
		/// </summary>
		[System.ComponentModel.DefaultValue("The backup file storage location is not valid")]
		public string OnlineException_BackupStorageLocationIsNotValid
		{
			// DefaultValue only records the default text as metadata and does not set this field,
			// so the getter returns whatever was last stored here.
			get { return _onlineException_BackupStorageLocationIsNotValid; }
			set
			{
				// The setter takes any value as given: null, an empty string or the same text as
				// before are all stored, and each still raises a notice.
				_onlineException_BackupStorageLocationIsNotValid = value;
				// Changed runs only after the field holds the new text, so anything reacting to
				// the notice reads the replacement rather than the old value.
				Changed("OnlineException_BackupStorageLocationIsNotValid");
			}
		}

		/// <summary>
		/// STEX Documented
		/// Some of the information provided to get the backup file was not valid
		/// </summary>
		[System.ComponentModel.DefaultValue("Some of the information provided to get the backup file was not valid")]
		public string OnlineException_BackupStorageInformationNotValid
		{
			get { return _onlineException_BackupStorageInformationNotValid; }
			set
			{
				_onlineException_BackupStorageInformationNotValid = value;
				// The name passed to Changed is a plain literal that has to match the property
				// name exactly, so renaming the property means changing this string too.
				Changed("OnlineException_BackupStorageInformationNotValid");
			}
		}

		/// <summary>
		/// STEX Documented
		/// The backup file name to be generated already exists
		/// </summary>
		[System.ComponentModel.DefaultValue("The backup file name to be generated already exists")]
		public string OnlineException_BackupStorageFilenameAlreadyExists
		{
			get { return _onlineException_BackupStorageFilenameAlreadyExists; }
			set
			{
				_onlineException_BackupStorageFilenameAlreadyExists = value;
				// Every assignment raises a notice, even when the new text equals the current one.
				Changed("OnlineException_BackupStorageFilenameAlreadyExists");
			}
		}

		/// <summary>
		/// STEX Documented
		/// The backup file cannot be stored
		/// </summary>
		[System.ComponentModel.DefaultValue("The backup file cannot be stored")]
		public string OnlineException_FileCannotBeStored
		{
			get { return _onlineException_FileCannotBeStored; }
			set
			{
				_onlineException_FileCannotBeStored = value;
				// The property name does not follow the BackupStorage prefix used by its
				// neighbours, and the string given to Changed keeps that exact name.
				Changed("OnlineException_FileCannotBeStored");
			}
		}

		/// <summary>
		/// STEX Documented
		/// The backup file name provided to recover a backup file is not valid
		/// </summary>
		[System.ComponentModel.DefaultValue("The backup file name provided to recover a backup file is not valid")]
		public string OnlineException_BackupStorageTheFilenameIsNotValid
		{
			get { return _onlineException_BackupStorageTheFilenameIsNotValid; }
			set
			{
				_onlineException_BackupStorageTheFilenameIsNotValid = value;
				Changed("OnlineException_BackupStorageTheFilenameIsNotValid");
			}
		}

		/// <summary>
		/// STEX Documented
		/// The backup file cannot be read
		/// </summary>
		[System.ComponentModel.DefaultValue("The backup file cannot be read")]
		public string OnlineException_BackupStorageFileCannotBeRead
		{
			get { return _onlineException_BackupStorageFileCannotBeRead; }
			set
			{
				_onlineException_BackupStorageFileCannotBeRead = value;
				Changed("OnlineException_BackupStorageFileCannotBeRead");
			}
		}

		/// <summary>
		/// STEX Documented
		/// The backup file is not correct. The hash does not match
		/// </summary>
		[System.ComponentModel.DefaultValue("The backup file is not correct. The hash does not match")]
		public string OnlineException_BackupStorageFileIsNotCorrect
		{
			get { return _onlineException_BackupStorageFileIsNotCorrect; }
			set
			{
				_onlineException_BackupStorageFileIsNotCorrect = value;
				Changed("OnlineException_BackupStorageFileIsNotCorrect");
			}
		}

		/// <summary>
		/// STEX Documented
		/// The backup file cannot be deleted
		/// </summary>
		[System.ComponentModel.DefaultValue("The backup file cannot be deleted")]
		public string OnlineException_BackupStorageFileCannotBeDeleted
		{
			get { return _onlineException_BackupStorageFileCannotBeDeleted; }
			set
			{
				_onlineException_BackupStorageFileCannotBeDeleted = value;
				Changed("OnlineException_BackupStorageFileCannotBeDeleted");
			}
		}

		#endregion

		#region PINCode

		/// <summary>
		/// STEX Documented
		/// An error occurred while authenticating the PIN Code
		/// </summary>
		[System.ComponentModel.DefaultValue("An error occurred while authenticating the PIN Code")]
		public string OnlineException_PINCodeAuthenticationErrorWhileAuthenticating
		{
			get { return _onlineException_PINCodeAuthenticationErrorWhileAuthenticating; }
			set
			{
				_onlineException_PINCodeAuthenticationErrorWhileAuthenticating = value;
				// Listeners are told which text changed only by this name, so it has to stay
				// identical to the property name.
				Changed("OnlineException_PINCodeAuthenticationErrorWhileAuthenticating");
			}
		}

        #endregion

        #region OnlineValidation

        #region General

        /// <summary>
        /// STEX Documented
        /// The range of records is not valid
        /// </summary>
        [System.ComponentModel.DefaultValue("The range of records is not valid")]
        public string OnlineException_OnlineValidationGeneralRangeIsNotValid
        {
            get { return _onlineException_OnlineValidationGeneralRangeIsNotValid; }
            set
            {
                _onlineException_OnlineValidationGeneralRangeIsNotValid = value;
                // Assignment comes first and the notice second, the same order as in every other
                // setter of this group.
                Changed("OnlineException_OnlineValidationGeneralRangeIsNotValid");
            }
        }

        /// <summary>
        /// STEX Documented
        /// The end of the date/time range cannot be smaller than the start of the date/time range
        /// </summary>
        [System.ComponentModel.DefaultValue("The end of the date/time range cannot be smaller than the start of the date/time range")]
        public string OnlineException_OnlineValidationGeneralEndDateTimeBiggerThanStartDateTime
        {
            get { return _onlineException_OnlineValidationGeneralEndDateTimeBiggerThanStartDateTime; }
            set
            {
                _onlineException_OnlineValidationGeneralEndDateTimeBiggerThanStartDateTime = value;
                // The literal here matches the property name, which says "Bigger" even though the
                // default text talks about the end not being smaller than the start.
                Changed("OnlineException_OnlineValidationGeneralEndDateTimeBiggerThanStartDateTime");
            }
        }

        #endregion

        #region Data Types

        /// <summary>
        /// STEX Documented
        /// The time value is not valid
        /// </summary>
        [System.ComponentModel.DefaultValue("An error occurred because the value is not a valid time value")]
        public string OnlineException_OnlineValidationDataTypesNotValidTimeValue
        {
            get { return _onlineException_OnlineValidationDataTypesNotValidTimeValue; }
            set
            {
                _onlineException_OnlineValidationDataTypesNotValidTimeValue = value;
                // The summary and the default text are worded differently, and the shown text is
                // the one in the DefaultValue attribute.
                Changed("OnlineException_OnlineValidationDataTypesNotValidTimeValue");
            }
        }

        #endregion

        #region AA-Keys

        /// <summary>
        /// STEX Documented
        /// This AA-Key cannot be programmed because it is marked as deleted
        /// </summary>
        [System.ComponentModel.DefaultValue("This AA-Key cannot be programmed because it is marked as deleted")]
        public string OnlineException_OnlineValidationAAKeysMarkedAsDeleted
        {
            get { return _onlineException_OnlineValidationAAKeysMarkedAsDeleted; }
            set
            {
                _onlineException_OnlineValidationAAKeysMarkedAsDeleted = value;
                // The stored value is returned unchanged by the getter, so callers see the
                // replacement text exactly as it was set.
                Changed("OnlineException_OnlineValidationAAKeysMarkedAsDeleted");
            }
        }

        /// <summary>
        /// STEX Documented
        /// The AA-Key cannot be programmed because it is not a normal AA-Key
        /// </summary>
        [System.ComponentModel.DefaultValue("The AA-Key cannot be programmed because it is not a normal AA-Key")]
        public string OnlineException_OnlineValidationAAKeysItIsNotANormalAAKey
        {
            get { return _onlineException_OnlineValidationAAKeysItIsNotANormalAAKey; }
            set
            {
                _onlineException_OnlineValidationAAKeysItIsNotANormalAAKey = value;
                Changed("OnlineException_OnlineValidationAAKeysItIsNotANormalAAKey");
            }
        }

        /// <summary>
        /// STEX Documented
        /// The AA-Key cannot be programmed because it is already programmed
        /// </summary>
        [System.ComponentModel.DefaultValue("The AA-Key cannot be programmed because it is already programmed")]
        public string OnlineException_OnlineValidationAAKeysItIsAlreadyProgrammed
        {
            get { return _onlineException_OnlineValidationAAKeysItIsAlreadyProgrammed; }
            set
            {
                _onlineException_OnlineValidationAAKeysItIsAlreadyProgrammed = value;
                Changed("OnlineException_OnlineValidationAAKeysItIsAlreadyProgrammed");
            }
        }
        #endregion

        #region RKeys

        /// <summary>
        /// STEX Documented
        /// The CLIQ Express Key cannot be programmed because it is not a normal CLIQ Express Key
        /// </summary>
        [System.ComponentModel.DefaultValue("The CLIQ Express Key cannot be programmed because it is not a normal CLIQ Express Key")]
        public string OnlineException_OnlineValidationRKeysItIsANormalCLIQExpressKey
        {
            get { return _onlineException_OnlineValidationRKeysItIsANormalCLIQExpressKey; }
            set
            {
                _onlineException_OnlineValidationRKeysItIsANormalCLIQExpressKey = value;
                // The literal matches the property name as it stands, including the wording
                // "ItIsANormal".
                Changed("OnlineException_OnlineValidationRKeysItIsANormalCLIQExpressKey");
            }
        }

        /// <summary>
        /// STEX Documented
        /// The CLIQ Express Key cannot be programmed because it is marked as deleted
        /// </summary>
        [System.ComponentModel.DefaultValue("The CLIQ Express Key cannot be programmed because it is marked as deleted")]
        public string OnlineException_OnlineValidationRKeysItIsMarkedAsDeleted
        {
            get { return _onlineException_OnlineValidationRKeysItIsMarkedAsDeleted; }
            set
            {
                _onlineException_OnlineValidationRKeysItIsMarkedAsDeleted = value;
                Changed("OnlineException_OnlineValidationRKeysItIsMarkedAsDeleted");
            }
        }

        /// <summary>
        /// STEX Documented
        /// The RKey cannot be programmed because it is already programmed
        /// </summary>
        [System.ComponentModel.DefaultValue("The CLIQ Express Key cannot be programmed because it is already programmed")]
        public string OnlineException_OnlineValidationRKeysItIsAlreadyProgrammed
        {
            get { return _onlineException_OnlineValidationRKeysItIsAlreadyProgrammed; }
            set
            {
                _onlineException_OnlineValidationRKeysItIsAlreadyProgrammed = value;
                // The summary says RKey while the default text names the CLIQ Express Key; the
                // notice uses the property name, not either text.
                Changed("OnlineException_OnlineValidationRKeysItIsAlreadyProgrammed");
            }
        }
        #endregion

        #region Users

        /// <summary>
        /// STEX Documented
        /// User Key Assigned
        /// </summary>
        [System.ComponentModel.DefaultValue("You can not delete a user with a key assigned")]
        public string OnlineException_OnlineValidationUserKeyAssigned
        {
            get { return _onlineException_OnlineValidationUserKeyAssigned; }
            set
            {
                _onlineException_OnlineValidationUserKeyAssigned = value;
                // A replacement takes effect at once for every later read, because the getter has
                // no caching or fallback.
                Changed("OnlineException_OnlineValidationUserKeyAssigned");
            }
        }
        #endregion

        #region Systems

        /// <summary>
        /// STEX Documented
        /// The user cannot delete his system
        /// </summary>
        [System.ComponentModel.DefaultValue("It is not possible to delete systems that belong to this installation")]
        public string OnlineException_OnlineValidationSystemsNotPossibleToDeleteSystemsThatBelongToThisInstallation
        {
            get { return _onlineException_OnlineValidationSystemsNotPossibleToDeleteSystemsThatBelongToThisInstallation; }
            set
            {
                _onlineException_OnlineValidationSystemsNotPossibleToDeleteSystemsThatBelongToThisInstallation = value;
                // This is the longest property name in the group, and the Changed literal has to
                // repeat it in full without a typo.
                Changed("OnlineException_OnlineValidationSystemsNotPossibleToDeleteSystemsThatBelongToThisInstallation");
            }
        }

        /// <summary>
        /// STEX Documented
        /// The user cannot delete the published system
        /// </summary>
        [System.ComponentModel.DefaultValue("The system cannot be deleted because it has already been published")]
        public string OnlineException_OnlineValidationSystemsNotPossibleToDeleteBecauseIsPublished
        {
            get { return _onlineException_OnlineValidationSystemsNotPossibleToDeleteBecauseIsPublished; }
            set
            {
                _onlineException_OnlineValidationSystemsNotPossibleToDeleteBecauseIsPublished = value;
                Changed("OnlineException_OnlineValidationSystemsNotPossibleToDeleteBecauseIsPublished");
            }
        }

        /// <summary>
        /// STEX Documented
        /// The user cannot delete the system because there some user working with it already
        /// </summary>
        [System.ComponentModel.DefaultValue("The system cannot be deleted because there are some users working with it")]
        public string OnlineException_OnlineValidationSystemsNotPossibleToDeleteBecauseAreUsersWorking
        {
            get { return _onlineException_OnlineValidationSystemsNotPossibleToDeleteBecauseAreUsersWorking; }
            set
            {
                _onlineException_OnlineValidationSystemsNotPossibleToDeleteBecauseAreUsersWorking = value;
                Changed("OnlineException_OnlineValidationSystemsNotPossibleToDeleteBecauseAreUsersWorking");
            }
        }

        /// <summary>
        /// STEX Documented
        /// The system cannot be deleted because there is a publishing request in the database
        /// </summary>
        [System.ComponentModel.DefaultValue("The system cannot be deleted because there is a publishing request in the database")]
        public string OnlineException_OnlineValidationSystemsNotPossibleToDeleteBecauseThereIsAPublishingRequest
        {
            get { return _onlineException_OnlineValidationSystemsNotPossibleToDeleteBecauseThereIsAPublishingRequest; }
            set
            {
                _onlineException_OnlineValidationSystemsNotPossibleToDeleteBecauseThereIsAPublishingRequest = value;
                Changed("OnlineException_OnlineValidationSystemsNotPossibleToDeleteBecauseThereIsAPublishingRequest");
            }
        }

        /// <summary>
        /// STEX Documented
        /// The user cannot open the system because it is currently being backed up
        /// </summary>
        [System.ComponentModel.DefaultValue("It is not possible to open the system because a backup of this system is currently in progress")]
        public string OnlineException_OnlineValidationSystemsNotPossibleToOpenBecauseABackupIsCurrentlyBeingDone
        {
            get { return _onlineException_OnlineValidationSystemsNotPossibleToOpenBecauseABackupIsCurrentlyBeingDone; }
            set
            {
                _onlineException_OnlineValidationSystemsNotPossibleToOpenBecauseABackupIsCurrentlyBeingDone = value;
                Changed("OnlineException_OnlineValidationSystemsNotPossibleToOpenBecauseABackupIsCurrentlyBeingDone");
            }
        }

        /// <summary>
        /// STEX Documented
        /// The user cannot open the system because it is requested to be published or being published
        /// </summary>
        [System.ComponentModel.DefaultValue("It is not possible to open the system because this system is requested to be published or it is being published right now")]
        public string OnlineException_OnlineValidationSystemsNotPossibleToOpenBecauseThereIsARequestToBePublished
        {
            get { return _onlineException_OnlineValidationSystemsNotPossibleToOpenBecauseThereIsARequestToBePublished; }
            set
            {
                _onlineException_OnlineValidationSystemsNotPossibleToOpenBecauseThereIsARequestToBePublished = value;
                Changed("OnlineException_OnlineValidationSystemsNotPossibleToOpenBecauseThereIsARequestToBePublished");
            }
        }

        /// <summary>
        /// STEX Documented
        /// It is not possible to open the system because it is currently being restored
        /// </summary>
        [System.ComponentModel.DefaultValue("It is not possible to open the system because a restore of this system is currently in progress")]
        public string OnlineException_OnlineValidationSystemsNotPossibleToOpenBecauseARestoreIsBeingDone
        {
            get { return _onlineException_OnlineValidationSystemsNotPossibleToOpenBecauseARestoreIsBeingDone; }
            set
            {
                _onlineException_OnlineValidationSystemsNotPossibleToOpenBecauseARestoreIsBeingDone = value;
                Changed("OnlineException_OnlineValidationSystemsNotPossibleToOpenBecauseARestoreIsBeingDone");
            }
        }
        #endregion

        #region Customers

        /// <summary>
        /// STEX Documented
        /// The customer is not valid or not allowed for this installation
        /// </summary>
        [System.ComponentModel.DefaultValue("Customer not valid or not allowed for this installation")]
        public string OnlineException_OnlineValidationCustomersCustomerNotValidForThisInstallation
        {
            get { return _onlineException_OnlineValidationCustomersCustomerNotValidForThisInstallation; }
            set
            {
                _onlineException_OnlineValidationCustomersCustomerNotValidForThisInstallation = value;
                Changed("OnlineException_OnlineValidationCustomersCustomerNotValidForThisInstallation");
            }
        }

        /// <summary>
        /// This property has no summary; its default text sits only in the DefaultValue attribute.
        /// </summary>
        [System.ComponentModel.DefaultValue("Email not valid")]
        public string OnlineException_OnlineValidationCustomersEmailNotValid
        {
            get { return _onlineException_OnlineValidationCustomersEmailNotValid; }
            set
            {
                _onlineException_OnlineValidationCustomersEmailNotValid = value;
                // Changed is called even if the value is null, so handlers have to cope with a
                // null text.
                Changed("OnlineException_OnlineValidationCustomersEmailNotValid");
            }
        }
        #endregion

        #region ComputerSetupOptions

        /// <summary>
        /// STEX Documented
        /// The ID Field is not valid for editing the user setup options
        /// </summary>
        [System.ComponentModel.DefaultValue("Field not valid for editing the user setup options")]
        public string OnlineException_OnlineValidationComputerSetupOptionsIDFieldNotValidForEditingTheUserSetupOptions
        {
            get { return _onlineException_OnlineValidationComputerSetupOptionsIDFieldNotValidForEditingTheUserSetupOptions; }
            set
            {
                _onlineException_OnlineValidationComputerSetupOptionsIDFieldNotValidForEditingTheUserSetupOptions = value;
                // The default text omits the word ID that the property name and summary use; only
                // the attribute value is the default.
                Changed("OnlineException_OnlineValidationComputerSetupOptionsIDFieldNotValidForEditingTheUserSetupOptions");
            }
        }
        #endregion

        #region Automatic Backup

        /// <summary>
        /// STEX Documented
        /// The ID Field is not valid for processing the Automatic Backup Settings
        /// </summary>
        [System.ComponentModel.DefaultValue("An error occurred because the ID field of the automatic backup settings is not valid")]
        public string OnlineException_AutomaticBackupSettingsIDFiledNotValid
        {
            get { return _onlineException_AutomaticBackupSettingsIDFiledNotValid; }
            set
            {
                _onlineException_AutomaticBackupSettingsIDFiledNotValid = value;
                // The literal keeps the spelling "IDFiled" from the property name so that both
                // stay identical.
                Changed("OnlineException_AutomaticBackupSettingsIDFiledNotValid");
            }
        }

        #endregion

        #region Electronic products

        /// <summary>
        /// STEX Documented
        /// The external memory value is not valid
        /// </summary>
        [System.ComponentModel.DefaultValue("External memory value not valid")]
        public string OnlineException_OnlineValidationElectronicProductsExternalMemoryValueNotValid
        {
            get { return _onlineException_OnlineValidationElectronicProductsExternalMemoryValueNotValid; }
            set
            {
                _onlineException_OnlineValidationElectronicProductsExternalMemoryValueNotValid = value;
                Changed("OnlineException_OnlineValidationElectronicProductsExternalMemoryValueNotValid");
            }
        }
        #endregion

        #region Cylinders

        /// <summary>
        /// STEX Documented
        /// The Cylinder side cannot be programmed because it is already programmed
        /// </summary>
        [System.ComponentModel.DefaultValue("The cylinder side cannot be programmed because it is already programmed")]
        public string OnlineException_OnlineValidationCylindersItIsAlreadyProgrammed
        {
            get { return _onlineException_OnlineValidationCylindersItIsAlreadyProgrammed; }
            set
            {
                _onlineException_OnlineValidationCylindersItIsAlreadyProgrammed = value;
                Changed("OnlineException_OnlineValidationCylindersItIsAlreadyProgrammed");
            }
        }

        #endregion

        #region General Electronic Key

        /// <summary>
        /// STEX Documented
        /// The Electronic key cannot be programmed because it is already programmed
        /// </summary>
        [System.ComponentModel.DefaultValue("The Electronic Key cannot be programmed because it is already programmed")]
        public string OnlineException_OnlineValidationGeneralCLIQGoElectronicKeyItIsAlreadyProgrammed
        {
            get { return _onlineException_OnlineValidationGeneralCLIQGoElectronicKeyItIsAlreadyProgrammed; }
            set
            {
                _onlineException_OnlineValidationGeneralCLIQGoElectronicKeyItIsAlreadyProgrammed = value;
                Changed("OnlineException_OnlineValidationGeneralCLIQGoElectronicKeyItIsAlreadyProgrammed");
            }
        }

        #endregion

        #region CLIQPreparation

        /// <summary>
        /// STEX Documented
        /// Marking is too long
        /// </summary>
        [System.ComponentModel.DefaultValue("The marking is too long. Maximum size is 10 characters")]
        public string OnlineException_OnlineValidationCLIQPreparationMarkingIsTooLong
        {
            get { return _onlineException_OnlineValidationCLIQPreparationMarkingIsTooLong; }
            set
            {
                _onlineException_OnlineValidationCLIQPreparationMarkingIsTooLong = value;
                // The limit of 10 characters appears only in the message text, and nothing in this
                // setter enforces it.
                Changed("OnlineException_OnlineValidationCLIQPreparationMarkingIsTooLong");
            }
        }

        #endregion

        #region Audit Events

        /// <summary>
        /// STEX Documented
        /// Audit type not valid
        /// </summary>
        [System.ComponentModel.DefaultValue("The type of audit event is not valid")]
        public string OnlineException_OnlineValidationAuditEventsAuditEventTypeNotValid
        {
            get { return _onlineException_OnlineValidationAuditEventsAuditEventTypeNotValid; }
            set
            {
                _onlineException_OnlineValidationAuditEventsAuditEventTypeNotValid = value;
                Changed("OnlineException_OnlineValidationAuditEventsAuditEventTypeNotValid");
            }
        }

        #endregion

        #region Public Request

        /// <summary>
        /// STEX Documented
        /// The user cannot publish his system
        /// </summary>
        [System.ComponentModel.DefaultValue("It is not possible to publish systems that belong to this installation")]
        public string OnlineException_OnlineValidationSystemsUserCannotBePublishSystemsOfThisInstallation
        {
            get { return _onlineException_OnlineValidationSystemsUserCannotBePublishSystemsOfThisInstallation; }
            set
            {
                _onlineException_OnlineValidationSystemsUserCannotBePublishSystemsOfThisInstallation = value;
                // The literal keeps the property name's wording "CannotBePublish" so that the
                // notice names this property exactly.
                Changed("OnlineException_OnlineValidationSystemsUserCannotBePublishSystemsOfThisInstallation");
            }
        }

        /// <summary>
        /// STEX Documented
        /// Not valid ID Value 
        /// </summary>
        [System.ComponentModel.DefaultValue("The publish request ID is not valid")]
        public string OnlineException_OnlineValidationPublishRequestIDNotValid
        {
            get { return _onlineException_OnlineValidationPublishRequestIDNotValid; }
            set
            {
                _onlineException_OnlineValidationPublishRequestIDNotValid = value;
                Changed("OnlineException_OnlineValidationPublishRequestIDNotValid");
            }
        }
        #endregion

        #region Backup

        /// <summary>
        /// STEX Documented
        /// The user cannot request a manual backup while working with a system
        /// </summary>
        [System.ComponentModel.DefaultValue("It is not possible to request a manual backup because the requester user is still working with a system. Please close any systems before requesting a manual backup")]
        public string OnlineException_OnlineValidationBackupsUserCannotRequestSystemBackupBecaseWorkingWithASystem
        {
            get { return _onlineException_OnlineValidationBackupsUserCannotRequestSystemBackupBecaseWorkingWithASystem; }
            set
            {
                _onlineException_OnlineValidationBackupsUserCannotRequestSystemBackupBecaseWorkingWithASystem = value;
                // The literal keeps the spelling "Becase" from the property name; correcting only
                // one of them would break the match.
                Changed("OnlineException_OnlineValidationBackupsUserCannotRequestSystemBackupBecaseWorkingWithASystem");
            }
        }

        /// <summary>
        /// STEX Documented
        /// System has been opened by some users
        /// </summary>
        [System.ComponentModel.DefaultValue("It is not possible to perform the system backup because one or more users are still working with the system")]
        public string OnlineException_OnlineValidationBackupsSystemStillOpenedBySomeUsers
        {
            get { return _onlineException_OnlineValidationBackupsSystemStillOpenedBySomeUsers; }
            set
            {
                _onlineException_OnlineValidationBackupsSystemStillOpenedBySomeUsers = value;
                Changed("OnlineException_OnlineValidationBackupsSystemStillOpenedBySomeUsers");
            }
        }

        /// <summary>
        /// STEX Documented
        /// System is currently being backed up
        /// </summary>
        [System.ComponentModel.DefaultValue("It is not possible to perform the system backup because a backup of this system is currently in progress")]
        public string OnlineException_OnlineValidationBackupsSystemBeingBackedUpAtThisMoment
        {
            get { return _onlineException_OnlineValidationBackupsSystemBeingBackedUpAtThisMoment; }
            set
            {
                _onlineException_OnlineValidationBackupsSystemBeingBackedUpAtThisMoment = value;
                Changed("OnlineException_OnlineValidationBackupsSystemBeingBackedUpAtThisMoment");
            }
        }

        /// <summary>
        /// STEX Documented
        /// System is being published
        /// </summary>
        [System.ComponentModel.DefaultValue("It is not possible to perform the system backup because this system is requested to be published or it is being published right now")]
        public string OnlineException_OnlineValidationBackupsSystemBeingRequestedToBePublished
        {
            get { return _onlineException_OnlineValidationBackupsSystemBeingRequestedToBePublished; }
            set
            {
                _onlineException_OnlineValidationBackupsSystemBeingRequestedToBePublished = value;
                Changed("OnlineException_OnlineValidationBackupsSystemBeingRequestedToBePublished");
            }
        }

        /// <summary>
        /// STEX Documented
        /// Not valid ID Value 
        /// </summary>
        [System.ComponentModel.DefaultValue("The backup request ID is not valid")]
        public string OnlineException_OnlineValidationBackupRequestIDNotValid
        {
            get { return _onlineException_OnlineValidationBackupRequestIDNotValid; }
            set
            {
                _onlineException_OnlineValidationBackupRequestIDNotValid = value;
                // The summary reads the same as the publish request ID entry, but this property's
                // default text refers to the backup request.
                Changed("OnlineException_OnlineValidationBackupRequestIDNotValid");
            }
        }

        /// <summary>
        /// STEX Documented
        /// It is not possible to perform the system restore because this system is requested to be published or it is being published right now
        /// </summary>
        [System.ComponentModel.DefaultValue("It is not possible to perform the system restore because this system is requested to be published or it is being published right now")]
        public string OnlineException_OnlineValidationRestoreBackupsSystemBeingRequestedToBePublished
        {
            get { return _onlineException_OnlineValidationRestoreBackupsSystemBeingRequestedToBePublished; }
            set
            {
                _onlineException_OnlineValidationRestoreBackupsSystemBeingRequestedToBePublished = value;
                // The restore entries in this region mirror the backup entries above, each with
                // its own field and notice name.
                Changed("OnlineException_OnlineValidationRestoreBackupsSystemBeingRequestedToBePublished");
            }
        }

        /// <summary>
        /// STEX Documented
        /// It is not possible to do the restore of the system because one or more users are still working with the system
        /// </summary>
        [System.ComponentModel.DefaultValue("It is not possible to do the restore of the system because one or more users are still working with the system")]
        public string OnlineException_OnlineValidationRestoreBackupsSystemStillOpenedBySomeUsers
        {
            get { return _onlineException_OnlineValidationRestoreBackupsSystemStillOpenedBySomeUsers; }
            set
            {
                _onlineException_OnlineValidationRestoreBackupsSystemStillOpenedBySomeUsers = value;
                Changed("OnlineException_OnlineValidationRestoreBackupsSystemStillOpenedBySomeUsers");
            }
        }

        /// <summary>
        /// STEX Documented
        /// It is not possible to do the restore of the system because a backup of this system is currently in progress
        /// </summary>
        [System.ComponentModel.DefaultValue("It is not possible to do the restore of the system because a backup of this system is currently in progress")]
        public string OnlineException_OnlineValidationRestoreBackupsSystemBeingBackedUpAtThisMoment
        {
            get { return _onlineException_OnlineValidationRestoreBackupsSystemBeingBackedUpAtThisMoment; }
            set
            {
                _onlineException_OnlineValidationRestoreBackupsSystemBeingBackedUpAtThisMoment = value;
                Changed("OnlineException_OnlineValidationRestoreBackupsSystemBeingBackedUpAtThisMoment");
            }
        }

        #endregion

        #endregion

        #region WipeCenter

        /// <summary>
        /// STEX Documented
        /// The element type to be wiped is not valid.
        /// </summary>
        [System.ComponentModel.DefaultValue("Element type to wipe is not valid")]
        public string OnlineException_WipeElementTypeNotValid
        {
            get { return _onlineException_WipeElementTypeNotValid; }
            set
            {
                _onlineException_WipeElementTypeNotValid = value;
                // In the wipe entries, as elsewhere, the default text can differ from the summary,
                // and only the attribute value counts as the default.
                Changed("OnlineException_WipeElementTypeNotValid");
            }
        }


        /// <summary>
        /// STEX Documented
        /// The element selected for wiping cannot be wiped because of an error while wiping it.
        /// </summary>
        [System.ComponentModel.DefaultValue("There was an error while trying to wipe the element")]
        public string OnlineException_WipeElementError
        {
            get { return _onlineException_WipeElementError; }
            set
            {
                _onlineException_WipeElementError = value;
                Changed("OnlineException_WipeElementError");
            }
        }


        /// <summary>
        /// STEX Documented
        /// The element selected for wiping cannot be wiped because it is programmed in a mode that is not support by WipeCenter.
        /// </summary>
        [System.ComponentModel.DefaultValue("The element is programmed in a mode that is not supported for the Wipe Center")]
        public string OnlineException_WipeElementProgrammingModeNotSupported
        {
            get { return _onlineException_WipeElementProgrammingModeNotSupported; }
            set
            {
                _onlineException_WipeElementProgrammingModeNotSupported = value;
                // The property name and this literal say "ProgrammingModeNotSupported", which
                // stays fixed even if the shown text is translated.
                Changed("OnlineException_WipeElementProgrammingModeNotSupported");
            }
        }


        /// <summary>
        /// STEX Documented
        /// The element selected for wiping cannot be wiped because the CYMENEX it belongs to cannot be found in the database.
        /// </summary>
        [System.ComponentModel.DefaultValue("The CYMENEX that the element belongs to cannot be found in the database")]
        public string OnlineException_WipeElementCYMENEXNotFoundInDatabase
        {
            get { return _onlineException_WipeElementCYMENEXNotFoundInDatabase; }
            set
            {
                _onlineException_WipeElementCYMENEXNotFoundInDatabase = value;
                Changed("OnlineException_WipeElementCYMENEXNotFoundInDatabase");
            }
        }

        /// <summary>
        /// STEX Documented
        /// It is not allowed to wipe AA-Keys that belong to the CLIQ Master Group
        /// </summary>
        [System.ComponentModel.DefaultValue("It is not allowed to wipe AA-Keys that belong to the CLIQ Master Group")]
        public string OnlineException_WipeAAKeysFromMasterGroupCannotBeWiped
        {
            get { return _onlineException_WipeAAKeysFromMasterGroupCannotBeWiped; }
            set
            {
                _onlineException_WipeAAKeysFromMasterGroupCannotBeWiped = value;
                Changed("OnlineException_WipeAAKeysFromMasterGroupCannotBeWiped");
            }
        }

        #endregion

        #region Secure Server

        #region Binaries

        /// <summary>
        /// STEX Documented
        /// CS code. Related to binaries table. When a query for retrieving one binary data does not bring any content due to invalid key or password provided.
        /// </summary>
        [System.ComponentModel.DefaultValue("The binary data cannot be found")]
        public string OnlineException_OnlineSecureServerBinariesBinaryNotFound
        {
            get { return _onlineException_OnlineSecureServerBinariesBinaryNotFound; }
            set
            {
                _onlineException_OnlineSecureServerBinariesBinaryNotFound = value;
                // A translated replacement changes only the text shown, never the name sent with
                // the notice.
                Changed("OnlineException_OnlineSecureServerBinariesBinaryNotFound");
            }
        }

        /// <summary>
        /// STEX Documented
        /// CS code. Related to binaries table. When a query for deleting one binary data cannot be done because of invalid key or password provided.
        /// </summary>
        [System.ComponentModel.DefaultValue("The binary data cannot be deleted")]
        public string OnlineException_OnlineSecureServerBinariesBinaryNotDeleted
        {
            get { return _onlineException_OnlineSecureServerBinariesBinaryNotDeleted; }
            set
            {
                _onlineException_OnlineSecureServerBinariesBinaryNotDeleted = value;
                Changed("OnlineException_OnlineSecureServerBinariesBinaryNotDeleted");
            }
        }
        #endregion

        #region CLIQ Preparation

        /// <summary>
        /// STEX Documented
        /// The client has requested a serial number validation which could not be found in the server database. 
        /// </summary>
        [System.ComponentModel.DefaultValue("The serial number of the element cannot be found in the database")]
        public string OnlineException_OnlineSecureServerCLIQPreparationSerialNoDoesNotExistsInDatabaseException
        {
            get { return _onlineException_OnlineSecureServerCLIQPreparationSerialNoDoesNotExistsInDatabaseException; }
            set
            {
                _onlineException_OnlineSecureServerCLIQPreparationSerialNoDoesNotExistsInDatabaseException = value;
                Changed("OnlineException_OnlineSecureServerCLIQPreparationSerialNoDoesNotExistsInDatabaseException");
            }
        }

        /// <summary>
        /// STEX Documented
        /// The serial number cannot be deleted. 
        /// </summary>
        [System.ComponentModel.DefaultValue("The serial number cannot be deleted ")]
        public string OnlineException_OnlineSecureServerCLIQPreparationSerialNoCannotBeDeletedException
        {
            get { return _onlineException_OnlineSecureServerCLIQPreparationSerialNoCannotBeDeletedException; }
            set
            {
                _onlineException_OnlineSecureServerCLIQPreparationSerialNoCannotBeDeletedException = value;
                // The default text ends with a trailing space, and the getter returns it as stored
                // without trimming.
                Changed("OnlineException_OnlineSecureServerCLIQPreparationSerialNoCannotBeDeletedException");
            }
        }

        /// <summary>
        /// STEX Documented
        /// There was an error while updating the firmware. 
        /// </summary>
        [System.ComponentModel.DefaultValue("There was an error while updating the firmware")]
        public string OnlineException_OnlineSecureServerCLIQPreparationErrorUpdatingFirmware
        {
            get { return _onlineException_OnlineSecureServerCLIQPreparationErrorUpdatingFirmware; }
            set
            {
                _onlineException_OnlineSecureServerCLIQPreparationErrorUpdatingFirmware = value;
                Changed("OnlineException_OnlineSecureServerCLIQPreparationErrorUpdatingFirmware");
            }
        }

        #endregion

        #region Systems

        /// <summary>
        /// STEX Documented
        /// The system number does not exist in the database
        /// </summary>
        [System.ComponentModel.DefaultValue("The system number does not exist in the database")]
        public string OnlineException_OnlineSecureServerSystemsCYMENEXDoesNotExistException
        {
            get { return _onlineException_OnlineSecureServerSystemsCYMENEXDoesNotExistException; }
            set
            {
                _onlineException_OnlineSecureServerSystemsCYMENEXDoesNotExistException = value;
                Changed("OnlineException_OnlineSecureServerSystemsCYMENEXDoesNotExistException");
            }
        }

        /// <summary>
        /// STEX Documented
        /// The PIN code is not valid
        /// </summary>
        [System.ComponentModel.DefaultValue("The PIN code for the system is not valid")]
        public string OnlineException_OnlineSecureServerSystemsPINCodeNotValidException
        {
            get { return _onlineException_OnlineSecureServerSystemsPINCodeNotValidException; }
            set
            {
                _onlineException_OnlineSecureServerSystemsPINCodeNotValidException = value;
                Changed("OnlineException_OnlineSecureServerSystemsPINCodeNotValidException");
            }
        }

        /// <summary>
        /// STEX Documented
        /// The maximum PIN code tries reached
        /// </summary>
        [System.ComponentModel.DefaultValue("The maximum number of PIN code attempts has been reached")]
        public string OnlineException_OnlineSecureServerSystemsMaxPINCodeTriesReachedException
        {
            get { return _onlineException_OnlineSecureServerSystemsMaxPINCodeTriesReachedException; }
            set
            {
                _onlineException_OnlineSecureServerSystemsMaxPINCodeTriesReachedException = value;
                // The attempt limit is not held here; the text only reports that the limit was
                // reached.
                Changed("OnlineException_OnlineSecureServerSystemsMaxPINCodeTriesReachedException");
            }
        }
        #endregion

        #region Publishing Request

        /// <summary>
        /// STEX Documented
        /// The request was not created in the database
        /// </summary>
        [System.ComponentModel.DefaultValue("It was not possible to create the publish request")]
        public string OnlineException_OnlineSecureServerPublishingRequestsRequestNotCreated
        {
            get { return _onlineException_OnlineSecureServerPublishingRequestsRequestNotCreated; }
            set
            {
                _onlineException_OnlineSecureServerPublishingRequestsRequestNotCreated = value;
                Changed("OnlineException_OnlineSecureServerPublishingRequestsRequestNotCreated");
            }
        }

        /// <summary>
        /// STEX Documented
        /// The request was not deleted from the database
        /// </summary>
        [System.ComponentModel.DefaultValue("It was not possible to delete the publish request")]
        public string OnlineException_OnlineSecureServerPublishingRequestsRequestNotDeletedException
        {
            get { return _onlineException_OnlineSecureServerPublishingRequestsRequestNotDeletedException; }
            set
            {
                _onlineException_OnlineSecureServerPublishingRequestsRequestNotDeletedException = value;
                Changed("OnlineException_OnlineSecureServerPublishingRequestsRequestNotDeletedException");
            }
        }

        /// <summary>
        /// STEX Documented
        /// The request was not found
        /// </summary>
        [System.ComponentModel.DefaultValue("Publish request not found")]
        public string OnlineException_OnlineSecureServerPublishingRequestsRequestNotFoundException
        {
            get { return _onlineException_OnlineSecureServerPublishingRequestsRequestNotFoundException; }
            set
            {
                _onlineException_OnlineSecureServerPublishingRequestsRequestNotFoundException = value;
                // The names of the publishing request entries end in Exception only in some cases,
                // and each literal copies its own property name exactly.
                Changed("OnlineException_OnlineSecureServerPublishingRequestsRequestNotFoundException");
            }
        }

        #endregion

        #region Backups Request

        /// <summary>
        /// STEX Documented
        /// The request was not created in the database
        /// </summary>
        [System.ComponentModel.DefaultValue("It was not possible to create the backup request")]
        public string OnlineException_OnlineSecureServerBackupRequestsRequestNotCreatedException
        {
            get { return _onlineException_OnlineSecureServerBackupRequestsRequestNotCreatedException; }
            set
            {
                _onlineException_OnlineSecureServerBackupRequestsRequestNotCreatedException = value;
                // The backup request names follow the same uneven Exception suffix, and each
                // literal must match its own property.
                Changed("OnlineException_OnlineSecureServerBackupRequestsRequestNotCreatedException");
            }
        }

        /// <summary>
        /// STEX Documented
        /// The request was not deleted from the database
        /// </summary>
        [System.ComponentModel.DefaultValue("It was not possible to delete the backup request")]
        public string OnlineException_OnlineSecureServerBackupRequestsRequestNotDeleted
        {
            get { return _onlineException_OnlineSecureServerBackupRequestsRequestNotDeleted; }
            set
            {
                _onlineException_OnlineSecureServerBackupRequestsRequestNotDeleted = value;
                Changed("OnlineException_OnlineSecureServerBackupRequestsRequestNotDeleted");
            }
        }

        /// <summary>
        /// STEX Documented
        /// The request was not found
        /// </summary>
        [System.ComponentModel.DefaultValue("Backup request not found")]
        public string OnlineException_OnlineSecureServerBackupRequestsRequestNotFound
        {
            get { return _onlineException_OnlineSecureServerBackupRequestsRequestNotFound; }
            set
            {
                _onlineException_OnlineSecureServerBackupRequestsRequestNotFound = value;
                Changed("OnlineException_OnlineSecureServerBackupRequestsRequestNotFound");
            }
        }

        #endregion

        #region External Security Provider

        /// <summary>
        /// STEX Documented
        /// There was an error while decrypting with the externalSecurityProvider
        /// </summary>
        [System.ComponentModel.DefaultValue("There was an error when Decrypting")]
        public string OnlineException_OnlineExternalSecurityProviderDecrypt
        {
            get { return _onlineException_OnlineExternalSecurityProviderDecrypt; }
            set
            {
                _onlineException_OnlineExternalSecurityProviderDecrypt = value;
                // The default texts for decrypting and encrypting are kept as separate properties,
                // so replacing one leaves the other unchanged.
                Changed("OnlineException_OnlineExternalSecurityProviderDecrypt");
            }
        }

        /// <summary>
        /// STEX Documented
        /// There was an error while encrypting with the externalSecurityProvider
        /// </summary>
        [System.ComponentModel.DefaultValue("There was an error when Encrypting")]
        public string OnlineException_OnlineExternalSecurityProviderEncrypt
        {
            get { return _onlineException_OnlineExternalSecurityProviderEncrypt; }
            set
            {
                _onlineException_OnlineExternalSecurityProviderEncrypt = value;
                Changed("OnlineException_OnlineExternalSecurityProviderEncrypt");
            }
        }

        #endregion
        #endregion
        #endregion
    }
}
