using System.ComponentModel;

namespace Strings.SpecificStringGroups
{
    /// <summary>
    /// The custom exceptions string table
    /// </summary>
    public partial class StringGroup_CustomExceptions : StringGroupBase
    {
        /// <summary>
        /// The data container on [EXCEPTION] item
        /// </summary>
        [DefaultValue("The system counters operation is not supported for non-deferred entity containers")]
        public string DataContainerException_SystemCountersOperationNotSupportedForNonDeferredEntityContainersException
        {
            // The getter returns the backing field as it is. The DefaultValue attribute above only
            // records the English text as metadata and does not assign the field by itself.
            get { return _dataContainerException_SystemCountersOperationNotSupportedForNonDeferredEntityContainersException; }
            // No equality check is made, so assigning the same text again still stores it and
            // still raises the change notice. Null is stored as given, because the setter does not
            // check the value.
            set
            {
                // The field is written before Changed is called, so any listener that reads the
                // property back during the notice sees the new text rather than the old one.
                _dataContainerException_SystemCountersOperationNotSupportedForNonDeferredEntityContainersException = value;
                // The name passed here must match the property name exactly, including case. A
                // property rename that leaves this literal alone would announce a property that
                // does not exist.
                Changed("DataContainerException_SystemCountersOperationNotSupportedForNonDeferredEntityContainersException");
            }
        }

        /// <summary>
        /// The data container system context on [EXCEPTION] item
        /// </summary>
        [DefaultValue("The system context is not set for system data container")]
        public string DataContainerException_SystemContextNotSetForSystemDataContainerException
        {
            // The getter does no fallback, so whatever was last assigned is what callers receive,
            // even null or an empty string.
            get { return _dataContainerException_SystemContextNotSetForSystemDataContainerException; }
            set
            {
                // Storing comes first and notifying second, the same order every setter in this
                // table keeps.
                _dataContainerException_SystemContextNotSetForSystemDataContainerException = value;
                // The literal duplicates the property name. Copying a property block as a template
                // without changing this string would make two properties announce under one name.
                Changed("DataContainerException_SystemContextNotSetForSystemDataContainerException");
            }
        }

        /// <summary>
        /// The data container system loader criteria on [EXCEPTION] item
        /// </summary>
        [DefaultValue("The data container does not accept the system loader criteria")]
        public string DataContainerException_SystemLoaderCriteriaNotAcceptedByDataContainerException
        {
            // Reads return the stored override or whatever the field was given elsewhere. The
            // attribute text is not consulted at read time.
            get { return _dataContainerException_SystemLoaderCriteriaNotAcceptedByDataContainerException; }
            set
            {
                _dataContainerException_SystemLoaderCriteriaNotAcceptedByDataContainerException = value;
                // Changed is called on every assignment with no comparison to the previous text,
                // so bulk loading raises one notice per property set.
                Changed("DataContainerException_SystemLoaderCriteriaNotAcceptedByDataContainerException");
            }
        }

        /// <summary>
        /// The system on [EXCEPTION] item
        /// </summary>
        [DefaultValue("This data container cannot open or close systems")]
        public string DataContainerException_ThisDataContainerCannotOpenOrCloseSystemsException
        {
            // This and the other DataContainerException entries share a prefix that groups them by
            // the area raising the error. The prefix is part of the property name that Changed
            // reports.
            get { return _dataContainerException_ThisDataContainerCannotOpenOrCloseSystemsException; }
            set
            {
                _dataContainerException_ThisDataContainerCannotOpenOrCloseSystemsException = value;
                // The notified name repeats the full prefixed property name, not a shortened key.
                Changed("DataContainerException_ThisDataContainerCannotOpenOrCloseSystemsException");
            }
        }

        /// <summary>
        /// The data container allow on [EXCEPTION] item
        /// </summary>
        [DefaultValue("Only deferred containers allow pending changes")]
        public string DataContainerException_OnlyDeferredContainersAllowPendingChangesException
        {
            // The message states a rule about deferred containers, but this property only holds
            // the text. Enforcing the rule happens wherever the exception is raised.
            get { return _dataContainerException_OnlyDeferredContainersAllowPendingChangesException; }
            set
            {
                _dataContainerException_OnlyDeferredContainersAllowPendingChangesException = value;
                // The string must stay in step with the property name above if either is renamed.
                Changed("DataContainerException_OnlyDeferredContainersAllowPendingChangesException");
            }
        }

        /// <summary>
        /// The DCS on [EXCEPTION] item
        /// </summary>
        [DefaultValue("An error related to the DCS occurred")]
        public string DCSBaseException
        {
            // DCSBaseException has no underscore suffix, which marks it as the general message for
            // its group. The more specific DCSBaseException_ entries follow it.
            get { return _dCSBaseException; }
            set
            {
                _dCSBaseException = value;
                // This notice uses the bare group name, matching the property exactly.
                Changed("DCSBaseException");
            }
        }

        /// <summary>
        /// The DCS add content on [EXCEPTION] item
        /// </summary>
        [DefaultValue("An error occurred while adding DCS content")]
        public string DCSBaseException_DCSAddContentException
        {
            // Each DCS message is a separate property with its own field, so overriding one leaves
            // all the others unchanged.
            get { return _dCSBaseException_DCSAddContentException; }
            set
            {
                _dCSBaseException_DCSAddContentException = value;
                // The field is already updated when this notice fires.
                Changed("DCSBaseException_DCSAddContentException");
            }
        }

        /// <summary>
        /// The DCS attach certificate on [EXCEPTION] item
        /// </summary>
        [DefaultValue("An error occurred while attaching the DCS certificate")]
        public string DCSBaseException_DCSAttachCertificateException
        {
            get { return _dCSBaseException_DCSAttachCertificateException; }
            set
            {
                _dCSBaseException_DCSAttachCertificateException = value;
                Changed("DCSBaseException_DCSAttachCertificateException");
            }
        }

        /// <summary>
        /// The DCS certificate file name on [EXCEPTION] item
        /// </summary>
        [DefaultValue("The DCS certificate information is not correct. Please select the right file and insert the correct password")]
        public string DCSBaseException_DCSCertificateFileNameOrPasswordNotCorrectException
        {
            // This default text is longer and gives the user an instruction. An override of any
            // length is stored unchanged, since the setter does no trimming or length check.
            get { return _dCSBaseException_DCSCertificateFileNameOrPasswordNotCorrectException; }
            set
            {
                _dCSBaseException_DCSCertificateFileNameOrPasswordNotCorrectException = value;
                // The notified name keeps "FileNameOrPassword" although the default text speaks of
                // certificate information. Renaming to match the text would change the key that
                // listeners receive.
                Changed("DCSBaseException_DCSCertificateFileNameOrPasswordNotCorrectException");
            }
        }

        /// <summary>
        /// The DCS create contract on [EXCEPTION] item
        /// </summary>
        [DefaultValue("An error occurred while creating the DCS contract")]
        public string DCSBaseException_DCSCreateContractException
        {
            get { return _dCSBaseException_DCSCreateContractException; }
            set
            {
                _dCSBaseException_DCSCreateContractException = value;
                Changed("DCSBaseException_DCSCreateContractException");
            }
        }

        /// <summary>
        /// The DCS create license on [EXCEPTION] item
        /// </summary>
        [DefaultValue("An error occurred while creating the DCS license")]
        public string DCSBaseException_DCSCreateLicenseException
        {
            get { return _dCSBaseException_DCSCreateLicenseException; }
            set
            {
                _dCSBaseException_DCSCreateLicenseException = value;
                Changed("DCSBaseException_DCSCreateLicenseException");
            }
        }

        /// <summary>
        /// The DCS create system on [EXCEPTION] item
        /// </summary>
        [DefaultValue("An error occurred while creating the system")]
        public string DCSBaseException_DCSCreateSystemException
        {
            get { return _dCSBaseException_DCSCreateSystemException; }
            set
            {
                _dCSBaseException_DCSCreateSystemException = value;
                Changed("DCSBaseException_DCSCreateSystemException");
            }
        }

        /// <summary>
        /// The DCS generate request body information on [EXCEPTION] item
        /// </summary>
        [DefaultValue("An error occurred while generating the DCS request body information")]
        public string DCSBaseException_DCSGenerateRequestBodyInformationException
        {
            // The getter does no formatting, so placeholders inside an override would be returned
            // as literal text.
            get { return _dCSBaseException_DCSGenerateRequestBodyInformationException; }
            set
            {
                _dCSBaseException_DCSGenerateRequestBodyInformationException = value;
                // The setter ordering is the same as in every other entry: store, then announce.
                Changed("DCSBaseException_DCSGenerateRequestBodyInformationException");
            }
        }

        /// <summary>
        /// The DCS get customer list on [EXCEPTION] item
        /// </summary>
        [DefaultValue("An error occurred while getting the DCS customer list")]
        public string DCSBaseException_DCSGetCustomerListException
        {
            get { return _dCSBaseException_DCSGetCustomerListException; }
            set
            {
                _dCSBaseException_DCSGetCustomerListException = value;
                Changed("DCSBaseException_DCSGetCustomerListException");
            }
        }

        /// <summary>
        /// The DCS get deployment environment list on [EXCEPTION] item
        /// </summary>
        [DefaultValue("An error occurred while getting the DCS deployment environment list")]
        public string DCSBaseException_DCSGetDeploymentEnvironmentListException
        {
            get { return _dCSBaseException_DCSGetDeploymentEnvironmentListException; }
            set
            {
                _dCSBaseException_DCSGetDeploymentEnvironmentListException = value;
                Changed("DCSBaseException_DCSGetDeploymentEnvironmentListException");
            }
        }

        /// <summary>
        /// The DCS get license templates list on [EXCEPTION] item
        /// </summary>
        [DefaultValue("An error occurred while getting the DCS license templates list")]
        public string DCSBaseException_DCSGetLicenseTemplatesListException
        {
            get { return _dCSBaseException_DCSGetLicenseTemplatesListException; }
            set
            {
                _dCSBaseException_DCSGetLicenseTemplatesListException = value;
                Changed("DCSBaseException_DCSGetLicenseTemplatesListException");
            }
        }

        /// <summary>
        /// The DCS get system list on [EXCEPTION] item
        /// </summary>
        [DefaultValue("An error occurred while getting the DCS system list")]
        public string DCSBaseException_DCSGetSystemListException
        {
            get { return _dCSBaseException_DCSGetSystemListException; }
            set
            {
                _dCSBaseException_DCSGetSystemListException = value;
                Changed("DCSBaseException_DCSGetSystemListException");
            }
        }

        /// <summary>
        /// The DCS KFW length on [EXCEPTION] item
        /// </summary>
        [DefaultValue("The DCS KFW length is not valid")]
        public string DCSBaseException_DCSKfwLengthNotValidException
        {
            // The name keeps the spelling "Kfw" as it stands. Listeners compare against this exact
            // casing.
            get { return _dCSBaseException_DCSKfwLengthNotValidException; }
            set
            {
                _dCSBaseException_DCSKfwLengthNotValidException = value;
                // The literal must keep "Kfw" in this casing to match the property.
                Changed("DCSBaseException_DCSKfwLengthNotValidException");
            }
        }

        /// <summary>
        /// The DCS retrieve system URL ID on [EXCEPTION] item
        /// </summary>
        [DefaultValue("An error occurred while retrieving the system URL ID")]
        public string DCSBaseException_DCSRetrieveURLIDCreatedSystemException
        {
            // The property name says "RetrieveURLIDCreatedSystem" while the default text is
            // shorter. Only the name matters for the change notice.
            get { return _dCSBaseException_DCSRetrieveURLIDCreatedSystemException; }
            set
            {
                _dCSBaseException_DCSRetrieveURLIDCreatedSystemException = value;
                // The notice carries the full property name, not the text of the message.
                Changed("DCSBaseException_DCSRetrieveURLIDCreatedSystemException");
            }
        }

        /// <summary>
        /// The DCS upload file on [EXCEPTION] item
        /// </summary>
        [DefaultValue("An error occurred while sending the DCS file")]
        public string DCSBaseException_DCSUploadFileSendPostException
        {
            get { return _dCSBaseException_DCSUploadFileSendPostException; }
            set
            {
                _dCSBaseException_DCSUploadFileSendPostException = value;
                Changed("DCSBaseException_DCSUploadFileSendPostException");
            }
        }

        /// <summary>
        /// The DCS zip file on [EXCEPTION] item
        /// </summary>
        [DefaultValue("An error occurred while zipping the DCS file")]
        public string DCSBaseException_DCSZippingFileException
        {
            get { return _dCSBaseException_DCSZippingFileException; }
            set
            {
                _dCSBaseException_DCSZippingFileException = value;
                Changed("DCSBaseException_DCSZippingFileException");
            }
        }

        /// <summary>
        /// The DCS result HTTP bad request on [EXCEPTION] item
        /// </summary>
        [DefaultValue("The DCS result returned a bad request error")]
        public string DCSBaseException_DCSResultBadRequestException
        {
            // The DCSResult entries each carry the message for one kind of HTTP outcome. Choosing
            // which entry applies happens in the code that raises the error, not here.
            get { return _dCSBaseException_DCSResultBadRequestException; }
            set
            {
                _dCSBaseException_DCSResultBadRequestException = value;
                // Each HTTP result message raises its own notice, so a listener can react to one
                // without re-reading the others.
                Changed("DCSBaseException_DCSResultBadRequestException");
            }
        }

        /// <summary>
        /// The DCS result HTTP forbidden on [EXCEPTION] item
        /// </summary>
        [DefaultValue("The DCS result returned a forbidden request error")]
        public string DCSBaseException_DCSResultForbiddenException
        {
            get { return _dCSBaseException_DCSResultForbiddenException; }
            set
            {
                _dCSBaseException_DCSResultForbiddenException = value;
                Changed("DCSBaseException_DCSResultForbiddenException");
            }
        }

        /// <summary>
        /// The DCS result HTTP internal server error on [EXCEPTION] item
        /// </summary>
        [DefaultValue("The DCS result returned an internal server error")]
        public string DCSBaseException_DCSResultInternalServerErrorException
        {
            get { return _dCSBaseException_DCSResultInternalServerErrorException; }
            set
            {
                _dCSBaseException_DCSResultInternalServerErrorException = value;
                Changed("DCSBaseException_DCSResultInternalServerErrorException");
            }
        }

        /// <summary>
        /// The DCS result HTTP method not allowed on [EXCEPTION] item
        /// </summary>
        [DefaultValue("The DCS result returned a method not allowed request error")]
        public string DCSBaseException_DCSResultMethodNotAllowedException
        {
            get { return _dCSBaseException_DCSResultMethodNotAllowedException; }
            set
            {
                _dCSBaseException_DCSResultMethodNotAllowedException = value;
                Changed("DCSBaseException_DCSResultMethodNotAllowedException");
            }
        }

        /// <summary>
        /// The DCS result HTTP uknown on [EXCEPTION] item
        /// </summary>
        [DefaultValue("The DCS result returned an unknown request error")]
        public string DCSBaseException_DCSResultUknownException
        {
            // "Uknown" is part of the property name as written. Any caller or listener looks it up
            // with this exact spelling.
            get { return _dCSBaseException_DCSResultUknownException; }
            set
            {
                _dCSBaseException_DCSResultUknownException = value;
                // The notified string repeats the "Uknown" spelling, so both must change together
                // or not at all.
                Changed("DCSBaseException_DCSResultUknownException");
            }
        }

        /// <summary>
        /// The DCS result HTTP unsupported media type on [EXCEPTION] item
        /// </summary>
        [DefaultValue("The DCS result returned an unsupported media type request error")]
        public string DCSBaseException_DCSResultUnsupportedMediaTypeException
        {
            // The getter does no fallback to the attribute text when the field holds null.
            get { return _dCSBaseException_DCSResultUnsupportedMediaTypeException; }
            set
            {
                _dCSBaseException_DCSResultUnsupportedMediaTypeException = value;
                Changed("DCSBaseException_DCSResultUnsupportedMediaTypeException");
            }
        }

        /// <summary>
        /// The DCS result HTTP URI not found on [EXCEPTION] item
        /// </summary>
        [DefaultValue("The DCS result returned a URI not found request error")]
        public string DCSBaseException_DCSResultURINotFoundException
        {
            // The name puts "URINotFound" in capitals. String comparisons on the notified name are
            // case-sensitive unless a listener chooses otherwise.
            get { return _dCSBaseException_DCSResultURINotFoundException; }
            set
            {
                _dCSBaseException_DCSResultURINotFoundException = value;
                Changed("DCSBaseException_DCSResultURINotFoundException");
            }
        }

        /// <summary>
        /// The entity on [EXCEPTION] item
        /// </summary>
        [DefaultValue("An error related to entities occurred")]
        public string EntityException
        {
            // EntityException is the general message for the entity group. The EntityException_
            // entries below are its more specific cases.
            get { return _entityException; }
            set
            {
                _entityException = value;
                // The bare group name is announced here, with no suffix.
                Changed("EntityException");
            }
        }

        /// <summary>
        /// The AA company code not get from file on [EXCEPTION] item
        /// </summary>
        [DefaultValue("It was not possible to get the AA company code from the file")]
        public string EntityException_AACompanyCodeNotGetFromFileException
        {
            // "NotGetFromFile" is kept as the property name stands. The notice repeats it exactly.
            get { return _entityException_AACompanyCodeNotGetFromFileException; }
            set
            {
                _entityException_AACompanyCodeNotGetFromFileException = value;
                Changed("EntityException_AACompanyCodeNotGetFromFileException");
            }
        }

        /// <summary>
        /// The AA company code not valid on [EXCEPTION] item
        /// </summary>
        [DefaultValue("The AA company code is not valid")]
        public string EntityException_AACompanyCodeNotValidException
        {
            get { return _entityException_AACompanyCodeNotValidException; }
            set
            {
                _entityException_AACompanyCodeNotValidException = value;
                Changed("EntityException_AACompanyCodeNotValidException");
            }
        }

        /// <summary>
        /// The AA-Keys installation not checked on [EXCEPTION] item
        /// </summary>
        [DefaultValue("The AA-Keys of the installation are not checked")]
        public string EntityException_AAKeysInstallationNotCheckedException
        {
            // The property name orders its words differently from the default text. Only the name
            // is used as the notification key.
            get { return _entityException_AAKeysInstallationNotCheckedException; }
            set
            {
                _entityException_AAKeysInstallationNotCheckedException = value;
                Changed("EntityException_AAKeysInstallationNotCheckedException");
            }
        }

        /// <summary>
        /// The AA-Key type not valid on [EXCEPTION] item
        /// </summary>
        [DefaultValue("The AA-Key type is not valid")]
        public string EntityException_AAKeyTypeNotValidException
        {
            get { return _entityException_AAKeyTypeNotValidException; }
            set
            {
                _entityException_AAKeyTypeNotValidException = value;
                Changed("EntityException_AAKeyTypeNotValidException");
            }
        }

        /// <summary>
        /// The AA-Key mode not valid on [EXCEPTION] item
        /// </summary>
        [DefaultValue("The AA-Key mode is not valid")]
        public string EntityException_AAKeyModeNotValidException
        {
            get { return _entityException_AAKeyModeNotValidException; }
            set
            {
                _entityException_AAKeyModeNotValidException = value;
                Changed("EntityException_AAKeyModeNotValidException");
            }
        }

        /// <summary>
        /// The AA-Key not deleted on [EXCEPTION] item
        /// </summary>
        [DefaultValue("An error occurred while deleting the AA-Key")]
        public string EntityException_AAKeyNotDeletedException
        {
            get { return _entityException_AAKeyNotDeletedException; }
            set
            {
                _entityException_AAKeyNotDeletedException = value;
                Changed("EntityException_AAKeyNotDeletedException");
            }
        }

        /// <summary>
        /// The AA-Key not disabled on [EXCEPTION] item
        /// </summary>
        [DefaultValue("An error occurred while disabling the AA-Key")]
        public string EntityException_AAKeyNotDisabledException
        {
            get { return _entityException_AAKeyNotDisabledException; }
            set
            {
                _entityException_AAKeyNotDisabledException = value;
                Changed("EntityException_AAKeyNotDisabledException");
            }
        }

        /// <summary>
        /// The AA-Key not updated on [EXCEPTION] item
        /// </summary>
        [DefaultValue("An error occurred while updating the AA-Key")]
        public string EntityException_AAKeyNotUpdatedException
        {
            get { return _entityException_AAKeyNotUpdatedException; }
            set
            {
                _entityException_AAKeyNotUpdatedException = value;
                Changed("EntityException_AAKeyNotUpdatedException");
            }
        }

        /// <summary>
        /// The AA-Key not created on [EXCEPTION] item
        /// </summary>
        [DefaultValue("An error occurred while creating the AA-Key")]
        public string EntityException_AAKeyNotCreatedException
        {
            get { return _entityException_AAKeyNotCreatedException; }
            set
            {
                _entityException_AAKeyNotCreatedException = value;
                Changed("EntityException_AAKeyNotCreatedException");
            }
        }

        /// <summary>
        /// The AA-Key not found on [EXCEPTION] item
        /// </summary>
        [DefaultValue("The AA-Key was not found")]
        public string EntityException_AAKeyNotFoundException
        {
            get { return _entityException_AAKeyNotFoundException; }
            set
            {
                _entityException_AAKeyNotFoundException = value;
                Changed("EntityException_AAKeyNotFoundException");
            }
        }

        /// <summary>
        /// The AA-Key installation not assigned on [EXCEPTION] item
        /// </summary>
        [DefaultValue("There is no installation assigned to the AA-Key")]
        public string EntityException_InstallationNotAssignedToAAKeyException
        {
            // This property breaks the "AAKey..." word order used by its neighbours, reading
            // "InstallationNotAssignedToAAKey". Sorting or searching by prefix will not place it
            // with the other AA-Key entries.
            get { return _entityException_InstallationNotAssignedToAAKeyException; }
            set
            {
                _entityException_InstallationNotAssignedToAAKeyException = value;
                // The literal follows the property's own word order, not that of its neighbours.
                Changed("EntityException_InstallationNotAssignedToAAKeyException");
            }
        }

        /// <summary>
        /// The AA-Key not reset PIN PUK tries on [EXCEPTION] item
        /// </summary>
        [DefaultValue("An error occurred while resetting the AA-Key PIN/PUK attempts")]
        public string EntityException_AAKeyNotResetPINPUKTriesException
        {
            // PIN and PUK appear in upper case inside the name, and the notice must match that
            // casing.
            get { return _entityException_AAKeyNotResetPINPUKTriesException; }
            set
            {
                _entityException_AAKeyNotResetPINPUKTriesException = value;
                Changed("EntityException_AAKeyNotResetPINPUKTriesException");
            }
        }

        /// <summary>
        /// The AA-Key not PIN tries updated on [EXCEPTION] item
        /// </summary>
        [DefaultValue("An error occurred while updating the AA-Key PIN attempts")]
        public string EntityException_AAKeyNotPINTriesUpdatedException
        {
            // "NotPINTriesUpdated" and the PUK entry below differ only in PIN versus PUK. Copying
            // one from the other calls for changing both the field and the literal.
            get { return _entityException_AAKeyNotPINTriesUpdatedException; }
            set
            {
                _entityException_AAKeyNotPINTriesUpdatedException = value;
                Changed("EntityException_AAKeyNotPINTriesUpdatedException");
            }
        }

        /// <summary>
        /// The AA-Key not PUK tries updated on [EXCEPTION] item
        /// </summary>
        [DefaultValue("An error occurred while updating the AA-Key PUK attempts")]
        public string EntityException_AAKeyNotPUKTriesUpdatedException
        {
            get { return _entityException_AAKeyNotPUKTriesUpdatedException; }
            set
            {
                _entityException_AAKeyNotPUKTriesUpdatedException = value;
                // The PUK literal must not be left reading PIN after copying the block above.
                Changed("EntityException_AAKeyNotPUKTriesUpdatedException");
            }
        }

        /// <summary>
        /// The branding code not found on [EXCEPTION] item
        /// </summary>
        [DefaultValue("The branding code was not found")]
        public string EntityException_BrandingCodeNotFoundException
        {
            get { return _entityException_BrandingCodeNotFoundException; }
            set
            {
                _entityException_BrandingCodeNotFoundException = value;
                Changed("EntityException_BrandingCodeNotFoundException");
            }
        }

        /// <summary>
        /// The branding code already exists or cannot be created on [EXCEPTION] item
        /// </summary>
        [DefaultValue("An error occurred while creating the branding code. It is possible that it already exists")]
        public string EntityException_BrandingCodeAlreadyExistsOrCannotBeCreatedException
        {
            // The default text warns that the code may already exist. The property only holds that
            // text and does not check for duplicates.
            get { return _entityException_BrandingCodeAlreadyExistsOrCannotBeCreatedException; }
            set
            {
                _entityException_BrandingCodeAlreadyExistsOrCannotBeCreatedException = value;
                // The long name is repeated in full, because a shortened literal would not match
                // the property.
                Changed("EntityException_BrandingCodeAlreadyExistsOrCannotBeCreatedException");
            }
        }

        /// <summary>
        /// The branding code not valid on [EXCEPTION] item
        /// </summary>
        [DefaultValue("The branding code value is not valid")]
        public string EntityException_BrandingCodeNotValidException
        {
            get { return _entityException_BrandingCodeNotValidException; }
            set
            {
                _entityException_BrandingCodeNotValidException = value;
                Changed("EntityException_BrandingCodeNotValidException");
            }
        }

        /// <summary>
        /// The C-Key type not valid on [EXCEPTION] item
        /// </summary>
        [DefaultValue("The C-Key type is not valid")]
        public string EntityException_CKeyTypeNotValidException
        {
            // C-Key entries mirror the AA-Key ones in shape, but each has its own field and
            // notice.
            get { return _entityException_CKeyTypeNotValidException; }
            set
            {
                _entityException_CKeyTypeNotValidException = value;
                Changed("EntityException_CKeyTypeNotValidException");
            }
        }

        /// <summary>
        /// The C-Key not created on [EXCEPTION] item
        /// </summary>
        [DefaultValue("An error occurred while creating the C-Key")]
        public string EntityException_CKeyNotCreatedException
        {
            get { return _entityException_CKeyNotCreatedException; }
            set
            {
                _entityException_CKeyNotCreatedException = value;
                Changed("EntityException_CKeyNotCreatedException");
            }
        }

        /// <summary>
        /// The C-Key not deleted on [EXCEPTION] item
        /// </summary>
        [DefaultValue("An error occurred while deleting the C-Key")]
        public string EntityException_CKeyNotDeletedException
        {
            get { return _entityException_CKeyNotDeletedException; }
            set
            {
                _entityException_CKeyNotDeletedException = value;
                Changed("EntityException_CKeyNotDeletedException");
            }
        }

        /// <summary>
        /// The C-Key not updated on [EXCEPTION] item
        /// </summary>
        [DefaultValue("An error occurred while updating the C-Key")]
        public string EntityException_CKeyNotUpdatedException
        {
            get { return _entityException_CKeyNotUpdatedException; }
            set
            {
                _entityException_CKeyNotUpdatedException = value;
                Changed("EntityException_CKeyNotUpdatedException");
            }
        }

        /// <summary>
        /// The C-Key not found on [EXCEPTION] item
        /// </summary>
        [DefaultValue("The C-Key was not found")]
        public string EntityException_CKeyNotFoundException
        {
            get { return _entityException_CKeyNotFoundException; }
            set
            {
                _entityException_CKeyNotFoundException = value;
                Changed("EntityException_CKeyNotFoundException");
            }
        }

        /// <summary>
        /// The normal C-Key not created on [EXCEPTION] item
        /// </summary>
        [DefaultValue("An error occurred while creating the normal C-Key")]
        public string EntityException_NormalCKeyNotCreatedException
        {
            // "Normal" C-Key creation has its own message, separate from the general C-Key
            // creation message above. Overriding one leaves the other unchanged.
            get { return _entityException_NormalCKeyNotCreatedException; }
            set
            {
                _entityException_NormalCKeyNotCreatedException = value;
                Changed("EntityException_NormalCKeyNotCreatedException");
            }
        }

        /// <summary>
        /// The CLIQ programming mode firmware downloaded status not valid on [EXCEPTION] item
        /// </summary>
        [DefaultValue("The firmware downloaded status is not valid")]
        public string EntityException_CLIQProgrammingFirmwareDownloadedStatusNotValidException
        {
            get { return _entityException_CLIQProgrammingFirmwareDownloadedStatusNotValidException; }
            set
            {
                _entityException_CLIQProgrammingFirmwareDownloadedStatusNotValidException = value;
                Changed("EntityException_CLIQProgrammingFirmwareDownloadedStatusNotValidException");
            }
        }

        /// <summary>
        /// The CLIQ programming mode type not valid on [EXCEPTION] item
        /// </summary>
        [DefaultValue("The mode type is not valid")]
        public string EntityException_CLIQProgrammingModeTypeNotValidException
        {
            get { return _entityException_CLIQProgrammingModeTypeNotValidException; }
            set
            {
                _entityException_CLIQProgrammingModeTypeNotValidException = value;
                Changed("EntityException_CLIQProgrammingModeTypeNotValidException");
            }
        }

        /// <summary>
        /// The collection entity does not support ID on [EXCEPTION] item
        /// </summary>
        [DefaultValue("The collection entity does not support the ID")]
        public string EntityException_CollectionsEntityDoesNotSupportIDException
        {
            // The name uses "Collections" in the plural while the default text uses the singular.
            // The notice key follows the name.
            get { return _entityException_CollectionsEntityDoesNotSupportIDException; }
            set
            {
                _entityException_CollectionsEntityDoesNotSupportIDException = value;
                Changed("EntityException_CollectionsEntityDoesNotSupportIDException");
            }
        }

        /// <summary>
        /// The collection entity ID already defined on [EXCEPTION] item
        /// </summary>
        [DefaultValue("There is already a collection entity with the ID defined")]
        public string EntityException_CollectionsEntityIDAlreadyDefinedException
        {
            // A duplicate ID is reported through this text. The setter itself accepts any string,
            // including one equal to another message.
            get { return _entityException_CollectionsEntityIDAlreadyDefinedException; }
            set
            {
                _entityException_CollectionsEntityIDAlreadyDefinedException = value;
                Changed("EntityException_CollectionsEntityIDAlreadyDefinedException");
            }
        }

        /// <summary>
        /// The collection entity ID not found on [EXCEPTION] item
        /// </summary>
        [DefaultValue("The collection entity ID was not found")]
        public string EntityException_CollectionsEntityIDNotFoundException
        {
            get { return _entityException_CollectionsEntityIDNotFoundException; }
            set
            {
                _entityException_CollectionsEntityIDNotFoundException = value;
                Changed("EntityException_CollectionsEntityIDNotFoundException");
            }
        }

        /// <summary>
        /// The collection not valid on [EXCEPTION] item
        /// </summary>
        [DefaultValue("The collection entity index is not valid")]
        public string EntityException_CollectionsEntityIndexNotValidException
        {
            // The XML summary speaks of the collection, while the name and text speak of the
            // index. Listeners receive the name.
            get { return _entityException_CollectionsEntityIndexNotValidException; }
            set
            {
                _entityException_CollectionsEntityIndexNotValidException = value;
                Changed("EntityException_CollectionsEntityIndexNotValidException");
            }
        }

        /// <summary>
        /// The customer not found on [EXCEPTION] item
        /// </summary>
        [DefaultValue("The customer was not found")]
        public string EntityException_CustomerNotFoundException
        {
            get { return _entityException_CustomerNotFoundException; }
            set
            {
                _entityException_CustomerNotFoundException = value;
                Changed("EntityException_CustomerNotFoundException");
            }
        }

        /// <summary>
        /// The customer not created on [EXCEPTION] item
        /// </summary>
        [DefaultValue("An error occurred while creating the customer")]
        public string EntityException_CustomerNotCreatedException
        {
            get { return _entityException_CustomerNotCreatedException; }
            set
            {
                _entityException_CustomerNotCreatedException = value;
                Changed("EntityException_CustomerNotCreatedException");
            }
        }

        /// <summary>
        /// The customer not updated on [EXCEPTION] item
        /// </summary>
        [DefaultValue("An error occurred while updating the customer")]
        public string EntityException_CustomerNotUpdatedException
        {
            get { return _entityException_CustomerNotUpdatedException; }
            set
            {
                _entityException_CustomerNotUpdatedException = value;
                Changed("EntityException_CustomerNotUpdatedException");
            }
        }

        /// <summary>
        /// The customer email not valid on [EXCEPTION] item
        /// </summary>
        [DefaultValue("The introduced customer email is not valid")]
        public string EntityException_CustomerEmailNotValidException
        {
            // This holds only the message text. No email check happens in this class.
            get { return _entityException_CustomerEmailNotValidException; }
            set
            {
                _entityException_CustomerEmailNotValidException = value;
                Changed("EntityException_CustomerEmailNotValidException");
            }
        }

        /// <summary>
        /// The cylinder creation place not valid on [EXCEPTION] item
        /// </summary>
        [DefaultValue("The cylinder creation place is not valid")]
        public string EntityException_CylinderCreationPlaceNotValidException
        {
            get { return _entityException_CylinderCreationPlaceNotValidException; }
            set
            {
                _entityException_CylinderCreationPlaceNotValidException = value;
                Changed("EntityException_CylinderCreationPlaceNotValidException");
            }
        }

        /// <summary>
        /// The cylinder installed status not valid on [EXCEPTION] item
        /// </summary>
        [DefaultValue("The cylinder installed status is not valid")]
        public string EntityException_CylinderInstalledStatusNotValidException
        {
            get { return _entityException_CylinderInstalledStatusNotValidException; }
            set
            {
                _entityException_CylinderInstalledStatusNotValidException = value;
                Changed("EntityException_CylinderInstalledStatusNotValidException");
            }
        }

        /// <summary>
        /// The cylinder side type does not support on [EXCEPTION] item
        /// </summary>
        [DefaultValue("The cylinder side type selected is not supported")]
        public string EntityException_CylinderSideTypeDoesNotSupportSetThisValueException
        {
            // "DoesNotSupportSetThisValue" stays as written in the property name and must match
            // the literal exactly.
            get { return _entityException_CylinderSideTypeDoesNotSupportSetThisValueException; }
            set
            {
                _entityException_CylinderSideTypeDoesNotSupportSetThisValueException = value;
                Changed("EntityException_CylinderSideTypeDoesNotSupportSetThisValueException");
            }
        }

        /// <summary>
        /// The cylinder side type not valid on [EXCEPTION] item
        /// </summary>
        [DefaultValue("The cylinder side type is not valid")]
        public string EntityException_CylinderSideTypeNotValidException
        {
            get { return _entityException_CylinderSideTypeNotValidException; }
            set
            {
                _entityException_CylinderSideTypeNotValidException = value;
                Changed("EntityException_CylinderSideTypeNotValidException");
            }
        }

        /// <summary>
        /// The cylinder not created on [EXCEPTION] item
        /// </summary>
        [DefaultValue("An error occurred while creating the cylinder")]
        public string EntityException_CylinderNotCreatedException
        {
            get { return _entityException_CylinderNotCreatedException; }
            set
            {
                _entityException_CylinderNotCreatedException = value;
                Changed("EntityException_CylinderNotCreatedException");
            }
        }

        /// <summary>
        /// The cylinder not deleted on [EXCEPTION] item
        /// </summary>
        [DefaultValue("An error occurred while deleting the cylinder")]
        public string EntityException_CylinderNotDeletedException
        {
            get { return _entityException_CylinderNotDeletedException; }
            set
            {
                _entityException_CylinderNotDeletedException = value;
                Changed("EntityException_CylinderNotDeletedException");
            }
        }

        /// <summary>
        /// The cylinder not updated on [EXCEPTION] item
        /// </summary>
        [DefaultValue("An error occurred while updating the cylinder")]
        public string EntityException_CylinderNotUpdatedException
        {
            get { return _entityException_CylinderNotUpdatedException; }
            set
            {
                _entityException_CylinderNotUpdatedException = value;
                Changed("EntityException_CylinderNotUpdatedException");
            }
        }

        /// <summary>
        /// The cylinder not found on [EXCEPTION] item
        /// </summary>
        [DefaultValue("The cylinder was not found")]
        public string EntityException_CylinderNotFoundException
        {
            get { return _entityException_CylinderNotFoundException; }
            set
            {
                _entityException_CylinderNotFoundException = value;
                Changed("EntityException_CylinderNotFoundException");
            }
        }

        /// <summary>
        /// The default selections category not valid on [EXCEPTION] item
        /// </summary>
        [DefaultValue("The default selections category is not valid")]
        public string EntityException_DefaultSelectionsCategoryNotValidException
        {
            get { return _entityException_DefaultSelectionsCategoryNotValidException; }
            set
            {
                _entityException_DefaultSelectionsCategoryNotValidException = value;
                Changed("EntityException_DefaultSelectionsCategoryNotValidException");
            }
        }

        /// <summary>
        /// The downloader count by downloaders type on [EXCEPTION] item
        /// </summary>
        [DefaultValue("An error related to counting the downloaders by type occurred")]
        public string EntityException_DownloadersCountDownloadersByTypeException
        {
            // The name repeats "Downloaders" twice, and the notification key keeps that
            // repetition.
            get { return _entityException_DownloadersCountDownloadersByTypeException; }
            set
            {
                _entityException_DownloadersCountDownloadersByTypeException = value;
                Changed("EntityException_DownloadersCountDownloadersByTypeException");
            }
        }

        /// <summary>
        /// The downloader not created on [EXCEPTION] item
        /// </summary>
        [DefaultValue("An error occurred while creating the downloader")]
        public string EntityException_DownloadersNotCreatedException
        {
            get { return _entityException_DownloadersNotCreatedException; }
            set
            {
                _entityException_DownloadersNotCreatedException = value;
                Changed("EntityException_DownloadersNotCreatedException");
            }
        }

        /// <summary>
        /// The downloader not deleted on [EXCEPTION] item
        /// </summary>
        [DefaultValue("An error occurred while deleting the downloader")]
        public string EntityException_DownloadersNotDeletedException
        {
            get { return _entityException_DownloadersNotDeletedException; }
            set
            {
                _entityException_DownloadersNotDeletedException = value;
                Changed("EntityException_DownloadersNotDeletedException");
            }
        }

        /// <summary>
        /// The downloader not found on [EXCEPTION] item
        /// </summary>
        [DefaultValue("The downloader was not found")]
        public string EntityException_DownloadersNotFoundException
        {
            get { return _entityException_DownloadersNotFoundException; }
            set
            {
                _entityException_DownloadersNotFoundException = value;
                Changed("EntityException_DownloadersNotFoundException");
            }
        }

        /// <summary>
        /// The downloader not updated on [EXCEPTION] item
        /// </summary>
        [DefaultValue("An error occurred while updating the downloader")]
        public string EntityException_DownloadersNotUpdatedException
        {
            get { return _entityException_DownloadersNotUpdatedException; }
            set
            {
                _entityException_DownloadersNotUpdatedException = value;
                Changed("EntityException_DownloadersNotUpdatedException");
            }
        }

        /// <summary>
        /// The downloader binary data not created on [EXCEPTION] item
        /// </summary>
        [DefaultValue("An error occurred while creating the downloader binary data")]
        public string EntityException_DownloadersBinaryDataNotCreatedException
        {
            get { return _entityException_DownloadersBinaryDataNotCreatedException; }
            set
            {
                _entityException_DownloadersBinaryDataNotCreatedException = value;
                Changed("EntityException_DownloadersBinaryDataNotCreatedException");
            }
        }

        /// <summary>
        /// The downloader binary data not deleted on [EXCEPTION] item
        /// </summary>
        [DefaultValue("An error occurred while deleting the downloader binary data")]
        public string EntityException_DownloadersBinaryDataNotDeletedException
        {
            get { return _entityException_DownloadersBinaryDataNotDeletedException; }
            set
            {
                _entityException_DownloadersBinaryDataNotDeletedException = value;
                Changed("EntityException_DownloadersBinaryDataNotDeletedException");
            }
        }

        /// <summary>
        /// The downloader binary data not found on [EXCEPTION] item
        /// </summary>
        [DefaultValue("The downloader binary data was not found")]
        public string EntityException_DownloadersBinaryDataNotFoundException
        {
            get { return _entityException_DownloadersBinaryDataNotFoundException; }
            set
            {
                _entityException_DownloadersBinaryDataNotFoundException = value;
                Changed("EntityException_DownloadersBinaryDataNotFoundException");
            }
        }

        /// <summary>
        /// The downloader binary data not updated on [EXCEPTION] item
        /// </summary>
        [DefaultValue("An error occurred while updating the download binary data")]
        public string EntityException_DownloadersBinaryDataNotUpdatedException
        {
            // The default text says "download binary data" where the neighbouring entries say
            // "downloader". The property name, not the text, is what is announced.
            get { return _entityException_DownloadersBinaryDataNotUpdatedException; }
            set
            {
                _entityException_DownloadersBinaryDataNotUpdatedException = value;
                Changed("EntityException_DownloadersBinaryDataNotUpdatedException");
            }
        }

        /// <summary>
        /// The downloader last minor version not found on [EXCEPTION] item
        /// </summary>
        [DefaultValue("The previous minor version for the downloader was not found")]
        public string EntityException_DownloadersLastMinorVersionNotFoundException
        {
            // The property name says "LastMinorVersion" while the default text says "previous
            // minor version". The name is the notification key.
            get { return _entityException_DownloadersLastMinorVersionNotFoundException; }
            set
            {
                _entityException_DownloadersLastMinorVersionNotFoundException = value;
                Changed("EntityException_DownloadersLastMinorVersionNotFoundException");
            }
        }

        /// <summary>
        /// The downloader not updated is assigned on [EXCEPTION] item
        /// </summary>
        [DefaultValue("An error occurred while updating the downloader because it is assigned to an electronic product")]
        public string EntityException_DownloadersNotUpdatedIsAssignedException
        {
            // The default text explains that the update fails because of an assignment, but the
            // property stores only the text. It has no knowledge of assignments.
            get { return _entityException_DownloadersNotUpdatedIsAssignedException; }
            set
            {
                _entityException_DownloadersNotUpdatedIsAssignedException = value;
                // The suffix "IsAssigned" tells this entry apart from the plain update-failure
                // message. Both literals must stay distinct.
                Changed("EntityException_DownloadersNotUpdatedIsAssignedException");
            }
        }

        /// <summary>
        /// The electronic product ASIC type not valid on [EXCEPTION] item
        /// </summary>
        [DefaultValue("The electronic product ASIC type is not valid")]
        public string EntityException_ElectronicProductsASICTypeNotValidException
        {
            // ASIC stays in capitals in both the name and the notice.
            get { return _entityException_ElectronicProductsASICTypeNotValidException; }
            set
            {
                _entityException_ElectronicProductsASICTypeNotValidException = value;
                Changed("EntityException_ElectronicProductsASICTypeNotValidException");
            }
        }

        /// <summary>
        /// The electronic product bootloader type not valid on [EXCEPTION] item
        /// </summary>
        [DefaultValue("The bootloader type is not valid")]
        public string EntityException_ElectronicProductsBootloaderTypeNotValidException
        {
            get { return _entityException_ElectronicProductsBootloaderTypeNotValidException; }
            set
            {
                _entityException_ElectronicProductsBootloaderTypeNotValidException = value;
                Changed("EntityException_ElectronicProductsBootloaderTypeNotValidException");
            }
        }

        /// <summary>
        /// The electronic product CLIQ options on [EXCEPTION] item
        /// </summary>
        [DefaultValue("An error related to the CLIQ options occurred")]
        public string EntityException_ElectronicProductsCLIQOptionsException
        {
            // This is the last entry in this part of the partial class. Further entries may live
            // in other parts, and each needs its own field and its own matching literal.
            get { return _entityException_ElectronicProductsCLIQOptionsException; }
            set
            {
                _entityException_ElectronicProductsCLIQOptionsException = value;
                // The field is stored before this notice, as in every setter above.
                Changed("EntityException_ElectronicProductsCLIQOptionsException");
            }
        }
    }
}
