

/*
 * Declares the field storage of StringGroup_CustomExceptions, a partial class deriving from
 * StringGroupBase, inside the Strings.SpecificStringGroups namespace. Every member here is a
 * private instance string with no initializer. Each field is therefore null when an instance is
 * created, and it changes only when code in this class assigns it, whether that code sits in this
 * declaration or in another part of the partial class. Most fields come in runs that share a name
 * prefix: a base name such as _entityException, then fields named with that base, an underscore
 * and a suffix. Several prefixes come back further down the list, and some suffixes appear under
 * more than one prefix as separate fields.
 */
namespace Strings.SpecificStringGroups
{
    public partial class StringGroup_CustomExceptions : StringGroupBase
    {
        #region fields

        /// <summary>
        /// _certificateException is the base name for this run, and the four fields after it extend
        /// it with an underscore and a suffix. Two more fields with the same prefix,
        /// _certificateException_CertificateExpired and _certificateException_CertificateNotValid,
        /// are declared much further down. A search by prefix therefore has to cover the whole
        /// list, not just this run. All fields are private, so renaming one affects only code
        /// inside this class, including every other part of the partial class.
        /// </summary>
        private string _certificateException;
        private string _certificateException_CertificateSelectValidDCSCertificatesException;
        private string _certificateException_CertificateIDNotFoundException;
        private string _certificateException_CertificateClientCertificateNotFoundOrNotValidException;
        private string _certificateException_CertificateClientAndServerNotAuthenticatedException;

        /// <summary>
        /// This base name and its one suffixed field are the only members with the
        /// _clientServerFirmwareDownloaderException prefix anywhere in the list.
        /// </summary>
        private string _clientServerFirmwareDownloaderException;
        private string _clientServerFirmwareDownloaderException_ClientServerFirmwareDownloaderBaseException;

        /// <summary>
        /// The base plus seven suffixed fields. The _cLIQException_ prefix is a different family
        /// from _cLIQAPIException_ and _cLIQPreparationCustomBaseException_, which are declared
        /// further on. A search for _cLIQ alone matches all three families.
        /// </summary>
        private string _cLIQException;
        private string _cLIQException_CLIQCylinderMotorNotValidException;
        private string _cLIQException_CLIQEncryptionKeyNotValidException;
        private string _cLIQException_CLIQFCodeNotValidException;
        private string _cLIQException_CLIQListSizesLengthNotValidException;
        private string _cLIQException_CLIQListSizeValueNotValidException;
        /// <summary>
        /// A separate field, _cLIQAPIException_CLIQAPILocalPDLanguageNotValidException, exists
        /// under the _cLIQAPIException_ prefix with a similar suffix. The two are independent
        /// strings, so assigning one leaves the other unchanged.
        /// </summary>
        private string _cLIQException_CLIQLocalPDLanguageNotValidException;
        private string _cLIQException_CLIQAAOptionsBatteryLevelNotValidException;

        /// <summary>
        /// The base and two suffixed fields are here. Three more fields with the
        /// _cLIQPreparationCustomBaseException_ prefix sit further down, and their suffixes begin
        /// with CLIQPreparation or OnlineSecureServerCLIQPreparation rather than matching these
        /// two.
        /// </summary>
        private string _cLIQPreparationCustomBaseException;
        /// <summary>
        /// _onlineException_CLIQPreparationCustomElementTypeNotValidException and
        /// _onlineException_CLIQPreparationCustomMarkingAlreadyExistsException end with the same
        /// suffixes as the two fields here but are distinct fields. A value stored in one pair is
        /// not visible through the other.
        /// </summary>
        private string _cLIQPreparationCustomBaseException_CLIQPreparationCustomElementTypeNotValidException;
        private string _cLIQPreparationCustomBaseException_CLIQPreparationCustomMarkingAlreadyExistsException;

        /// <summary>
        /// The base is followed by fifteen suffixed fields. Their suffixes fall into four
        /// subgroups: three Counters, seven CompanyCounters, three InstallationCounters and two
        /// SystemCounters. One more field with this prefix,
        /// _countersBaseException_SystemCountersNotPossibleToCreate, is declared further down.
        /// </summary>
        private string _countersBaseException;
        private string _countersBaseException_CountersGetNextIDCustomerException;
        private string _countersBaseException_CountersGetNextIDInstallationException;
        private string _countersBaseException_CountersGetNextIDResellerException;
        private string _countersBaseException_CompanyCountersGetNextIDAAKeyException;
        private string _countersBaseException_CompanyCountersGetNextIDFirmwareException;
        private string _countersBaseException_CompanyCountersGetNextIDDownloaderException;
        private string _countersBaseException_CompanyCountersGetNextIDBootloaderException;
        private string _countersBaseException_CompanyCountersGetNextIDElectronicProductException;
        private string _countersBaseException_CompanyCountersGetNextMasterAAKeyHWUIDException;
        private string _countersBaseException_CompanyCountersGetNextAAKeyHWUIDException;
        private string _countersBaseException_InstallationCountersGetNextIDSystemException;
        private string _countersBaseException_InstallationCountersGetNextIDUserException;
        private string _countersBaseException_InstallationCountersSetInitialInstallationCountersByIDException;
        private string _countersBaseException_SystemCountersGetNextIDCLIQGoElectronicKeyException;
        private string _countersBaseException_SystemCountersGetNextIDCylinderException;

        /// <summary>
        /// _customizationException heads the largest prefix family in the first part of the list.
        /// Every blank-line-separated run that follows, down to the PickedFields fields, keeps the
        /// _customizationException_ prefix. This first run has five ConfigurationData fields. Five
        /// more fields with ConfigurationData in their suffix are declared further down, among them
        /// _customizationException_ConfigurationDataCLIQPreparationSettingsNotUpdatedException.
        /// </summary>
        private string _customizationException;
        private string _customizationException_ConfigurationDataNotFoundException;
        private string _customizationException_ConfigurationDataDCSSettingsNotUpdatedException;
        private string _customizationException_ConfigurationDataSecureServerSettingsNotUpdatedException;
        private string _customizationException_ConfigurationDataEmailServerInformationNotUpdatedException;
        private string _customizationException_ConfigurationDataPreselectedElectronicProductsNotUpdatedException;

        /// <summary>
        /// Nine InstallationRights fields: four plain ones and five whose suffix starts with
        /// InstallationRightsLogic. A sixth InstallationRightsLogic field, the
        /// ShowSystemListToLocksmithsForFactoryInstallation one, is declared much further down
        /// under the same prefix.
        /// </summary>
        private string _customizationException_InstallationRightsNotFoundException;
        private string _customizationException_InstallationRightsCodeNotValidException;
        private string _customizationException_InstallationRightsSaveException;
        private string _customizationException_InstallationRightsParseException;
        private string _customizationException_InstallationRightsLogicCannotDisableUseCYMENEXGeneratorBecauseUseSecureCardsNotEnabledException;
        private string _customizationException_InstallationRightsLogicCannotEnableUsePINCodesForIDCardsBecauseUseSecureCardsNotEnabledException;
        private string _customizationException_InstallationRightsLogicCannotEnableCanReplaceElementBecauseThisFunctionalityIsNotAvailableException;
        private string _customizationException_InstallationRightsLogicCannotDisableCreateECLIQCylindersException;
        private string _customizationException_InstallationRightsLogicCannotEnableMechanicalCodesCylindersException;

        /// <summary>
        /// Four InstallationSetupOptions fields. The same four suffix endings, CodeNotValid,
        /// NotFound, Parse and Save, recur for UserSetupOptions and ComputerSetupOptions. Each of
        /// the twelve is its own field, so changing one does not affect the same ending under
        /// another options kind.
        /// </summary>
        private string _customizationException_InstallationSetupOptionsCodeNotValidException;
        private string _customizationException_InstallationSetupOptionsNotFoundException;
        private string _customizationException_InstallationSetupOptionsParseException;
        private string _customizationException_InstallationSetupOptionsSaveException;

        /// <summary>
        /// The UserSetupOptions run repeats the four endings of the installation options. A fifth
        /// field with this suffix start,
        /// _customizationException_UserSetupOptionsErrorWhileEncodingSetupOptions, is declared
        /// further down.
        /// </summary>
        private string _customizationException_UserSetupOptionsCodeNotValidException;
        private string _customizationException_UserSetupOptionsNotFoundException;
        private string _customizationException_UserSetupOptionsParseException;
        private string _customizationException_UserSetupOptionsSaveException;

        /// <summary>
        /// The ComputerSetupOptions run has eight fields: the four shared endings, followed by a
        /// magnetic card reader field, an Encoder field and two LocalPDSettingsCacheFile fields
        /// (Create and Load).
        /// </summary>
        private string _customizationException_ComputerSetupOptionsCodeNotValidException;
        private string _customizationException_ComputerSetupOptionsNotFoundException;
        private string _customizationException_ComputerSetupOptionsParseException;
        private string _customizationException_ComputerSetupOptionsSaveException;
        /// <summary>
        /// Although it sits among the ComputerSetupOptions fields, its suffix does not contain
        /// ComputerSetupOptions. The same suffix appears under _magneticCardBaseException_ as a
        /// separate field, so the two can hold different values.
        /// </summary>
        private string _customizationException_MagneticCardReaderTypeNotValidException;
        private string _customizationException_ComputerSetupOptionsEncoderException;
        private string _customizationException_ComputerSetupOptionsCreateLocalPDSettingsCacheFileException;
        private string _customizationException_ComputerSetupOptionsLoadLocalPDSettingsCacheFileException;

        /// <summary>
        /// The DefaultSelections Load and Save pair.
        /// _entityException_DefaultSelectionsCategoryNotValidException and
        /// _applicationServices_DefaultSelectionsItemNotFoundException also contain
        /// DefaultSelections but belong to other prefixes.
        /// </summary>
        private string _customizationException_DefaultSelectionsLoadException;
        private string _customizationException_DefaultSelectionsSaveException;

        /// <summary>
        /// Three PickedFields fields. Other fields that mention picked fields, such as
        /// _applicationServices_PickedDataModelFieldNotFoundException, belong to the
        /// _applicationServices_ family and are independent of these.
        /// </summary>
        private string _customizationException_PickedFieldsNotFoundException;
        private string _customizationException_PickedFieldsTagUnknownInFieldDataException;
        private string _customizationException_PickedFieldsNotSetException;

        /// <summary>
        /// The base and a single suffixed field. No other member uses the
        /// _databaseSchemaUpdateException prefix.
        /// </summary>
        private string _databaseSchemaUpdateException;
        private string _databaseSchemaUpdateException_DatabaseSchemaUpdatePluginNotAppliedException;

        /// <summary>
        /// The base is followed by eight suffixed fields. Not all of their suffixes contain
        /// DataContainer: the SystemCounters… and OnlyDeferredContainers… fields do not. A search
        /// on DataContainer within suffixes therefore misses them.
        /// </summary>
        private string _dataContainerException;
        private string _dataContainerException_DataContainerNotFoundException;
        private string _dataContainerException_DataContainerCannotBeCreatedForSystemTypeException;
        private string _dataContainerException_DataContainerNotFoundForSystemException;
        /// <summary>
        /// The suffix begins with SystemCounters, but the field belongs to the
        /// _dataContainerException_ prefix, not to the _countersBaseException_ family above.
        /// </summary>
        private string _dataContainerException_SystemCountersOperationNotSupportedForNonDeferredEntityContainersException;
        private string _dataContainerException_SystemContextNotSetForSystemDataContainerException;
        private string _dataContainerException_SystemLoaderCriteriaNotAcceptedByDataContainerException;
        private string _dataContainerException_ThisDataContainerCannotOpenOrCloseSystemsException;
        private string _dataContainerException_OnlyDeferredContainersAllowPendingChangesException;

        /// <summary>
        /// The base is followed by twenty-two fields whose suffixes all begin with DCS. One more
        /// field with this prefix, _dCSBaseException_DCSCertificateNotFound, is declared much
        /// further down. Its suffix has no Exception ending, unlike the others in this run.
        /// </summary>
        private string _dCSBaseException;
        private string _dCSBaseException_DCSAddContentException;
        private string _dCSBaseException_DCSAttachCertificateException;
        private string _dCSBaseException_DCSCertificateFileNameOrPasswordNotCorrectException;
        private string _dCSBaseException_DCSCreateContractException;
        private string _dCSBaseException_DCSCreateLicenseException;
        private string _dCSBaseException_DCSCreateSystemException;
        private string _dCSBaseException_DCSGenerateRequestBodyInformationException;
        private string _dCSBaseException_DCSGetCustomerListException;
        private string _dCSBaseException_DCSGetDeploymentEnvironmentListException;
        private string _dCSBaseException_DCSGetLicenseTemplatesListException;
        private string _dCSBaseException_DCSGetSystemListException;
        private string _dCSBaseException_DCSKfwLengthNotValidException;
        private string _dCSBaseException_DCSRetrieveURLIDCreatedSystemException;
        private string _dCSBaseException_DCSUploadFileSendPostException;
        private string _dCSBaseException_DCSZippingFileException;
        /// <summary>
        /// The last seven fields of the run share the DCSResult suffix start. They are kept as
        /// seven separate strings, so each name can hold its own value.
        /// </summary>
        private string _dCSBaseException_DCSResultBadRequestException;
        private string _dCSBaseException_DCSResultForbiddenException;
        private string _dCSBaseException_DCSResultInternalServerErrorException;
        private string _dCSBaseException_DCSResultMethodNotAllowedException;
        private string _dCSBaseException_DCSResultUknownException;
        private string _dCSBaseException_DCSResultUnsupportedMediaTypeException;
        private string _dCSBaseException_DCSResultURINotFoundException;

        /// <summary>
        /// _entityException heads the largest single run, which reaches down to
        /// _entityException_VersionNotFoundException. Inside it, fields are grouped by the word
        /// after the prefix: AAKey, BrandingCode, CKey, Cylinder, Downloaders, ElectronicProducts,
        /// Firmwares, Installation, KeyAccesses, KeyGroup, ElectronicKey, LocalPD,
        /// MechanicalPosition, MechanicalKey, System, User, UserRights and Reseller. More
        /// _entityException_ fields are declared after the managers run and again near the end of
        /// the list.
        /// </summary>
        private string _entityException;
        /// <summary>
        /// The AACompanyCode and AAKey fields run through the PUK tries field.
        /// InstallationNotAssignedToAAKeyException sits inside this subgroup even though its suffix
        /// starts with Installation. _entityException_AAKeyOnlyNormalAAKeysCanBeDeletedException
        /// and _entityException_AAKeyNotPossibleToRegisterInDSC are declared further down.
        /// </summary>
        private string _entityException_AACompanyCodeNotGetFromFileException;
        private string _entityException_AACompanyCodeNotValidException;
        private string _entityException_AAKeysInstallationNotCheckedException;
        private string _entityException_AAKeyTypeNotValidException;
        private string _entityException_AAKeyModeNotValidException;
        private string _entityException_AAKeyNotDeletedException;
        private string _entityException_AAKeyNotDisabledException;
        private string _entityException_AAKeyNotUpdatedException;
        private string _entityException_AAKeyNotCreatedException;
        private string _entityException_AAKeyNotFoundException;
        private string _entityException_InstallationNotAssignedToAAKeyException;
        private string _entityException_AAKeyNotResetPINPUKTriesException;
        private string _entityException_AAKeyNotPINTriesUpdatedException;
        private string _entityException_AAKeyNotPUKTriesUpdatedException;
        private string _entityException_BrandingCodeNotFoundException;
        private string _entityException_BrandingCodeAlreadyExistsOrCannotBeCreatedException;
        private string _entityException_BrandingCodeNotValidException;
        /// <summary>
        /// Six CKey fields, including NormalCKeyNotCreated.
        /// _entityException_OnlyNormalCKeysCanBeDeletedException, whose suffix does not start with
        /// CKey, and the AlreadyExported and AlreadyProgrammed CKey fields are declared further
        /// down.
        /// </summary>
        private string _entityException_CKeyTypeNotValidException;
        private string _entityException_CKeyNotCreatedException;
        private string _entityException_CKeyNotDeletedException;
        private string _entityException_CKeyNotUpdatedException;
        private string _entityException_CKeyNotFoundException;
        private string _entityException_NormalCKeyNotCreatedException;
        private string _entityException_CLIQProgrammingFirmwareDownloadedStatusNotValidException;
        private string _entityException_CLIQProgrammingModeTypeNotValidException;
        private string _entityException_CollectionsEntityDoesNotSupportIDException;
        private string _entityException_CollectionsEntityIDAlreadyDefinedException;
        private string _entityException_CollectionsEntityIDNotFoundException;
        private string _entityException_CollectionsEntityIndexNotValidException;
        private string _entityException_CustomerNotFoundException;
        private string _entityException_CustomerNotCreatedException;
        private string _entityException_CustomerNotUpdatedException;
        private string _entityException_CustomerEmailNotValidException;
        /// <summary>
        /// Eight Cylinder fields. _entityException_CylinderHasBeenAlreadyExportedException,
        /// _entityException_CylinderHasBeenAlreadyProgrammedException and
        /// _entityException_CylinderProgrammingValueSideIsNotValid carry the same Cylinder start
        /// but are declared further down.
        /// </summary>
        private string _entityException_CylinderCreationPlaceNotValidException;
        private string _entityException_CylinderInstalledStatusNotValidException;
        private string _entityException_CylinderSideTypeDoesNotSupportSetThisValueException;
        private string _entityException_CylinderSideTypeNotValidException;
        private string _entityException_CylinderNotCreatedException;
        private string _entityException_CylinderNotDeletedException;
        private string _entityException_CylinderNotUpdatedException;
        private string _entityException_CylinderNotFoundException;
        private string _entityException_DefaultSelectionsCategoryNotValidException;
        /// <summary>
        /// Eleven Downloaders fields, all but one using the plural Downloaders. The
        /// NotUpdatedIsAssigned ending here has ForCLIQPreparation and ForPreSelected variants
        /// declared further down as separate fields. Four more Downloader-related entity fields
        /// follow near the Firmware ones at the end of the list.
        /// </summary>
        private string _entityException_DownloadersCountDownloadersByTypeException;
        private string _entityException_DownloadersNotCreatedException;
        private string _entityException_DownloadersNotDeletedException;
        private string _entityException_DownloadersNotFoundException;
        private string _entityException_DownloadersNotUpdatedException;
        private string _entityException_DownloadersBinaryDataNotCreatedException;
        private string _entityException_DownloadersBinaryDataNotDeletedException;
        private string _entityException_DownloadersBinaryDataNotFoundException;
        private string _entityException_DownloadersBinaryDataNotUpdatedException;
        private string _entityException_DownloadersLastMinorVersionNotFoundException;
        private string _entityException_DownloadersNotUpdatedIsAssignedException;
        /// <summary>
        /// Seventeen electronic product fields. Most use the plural ElectronicProducts, but
        /// ElectronicProductNotFoundException and ElectronicProductNotUpdatedIsAssignedException
        /// use the singular. A search for one form does not find the other.
        /// </summary>
        private string _entityException_ElectronicProductsASICTypeNotValidException;
        private string _entityException_ElectronicProductsBootloaderTypeNotValidException;
        private string _entityException_ElectronicProductsCLIQOptionsException;
        private string _entityException_ElectronicProductsCylinderMotorDriverNotValidException;
        /// <summary>
        /// _onlineException_ElectronicProductsDownloaderTypeNotValidException has the same suffix
        /// under another prefix. The two are independent fields.
        /// </summary>
        private string _entityException_ElectronicProductsDownloaderTypeNotValidException;
        private string _entityException_ElectronicProductsBinaryTypeNotValidException;
        private string _entityException_ElectronicProductsCreationModeNotValidException;
        private string _entityException_ElectronicProductsTypeNotValidException;
        private string _entityException_ElectronicProductsFirmwareTypeNotValidException;
        private string _entityException_ElectronicProductsRemotePDOptionsTypeNotValidException;
        private string _entityException_ElectronicProductNotFoundException;
        private string _entityException_ElectronicProductsCountElectronicProductsByTypeException;
        private string _entityException_ElectronicProductsNotCreatedException;
        private string _entityException_ElectronicProductsNotDeletedException;
        private string _entityException_ElectronicProductsNotUpdatedException;
        private string _entityException_ElectronicProductsLastVersionNotFoundException;
        private string _entityException_ElectronicProductNotUpdatedIsAssignedException;
        /// <summary>
        /// Eleven firmware fields, mixing the plural Firmwares with the singular Firmware in
        /// FirmwareNotFoundException and FirmwareNotUpdatedIsAssignedException. Further down,
        /// ForCLIQPreparation and ForPreSelected variants of the NotUpdatedIsAssigned ending exist
        /// as their own fields, matching the Downloaders set.
        /// </summary>
        private string _entityException_FirmwaresFirmwaresByTypeException;
        private string _entityException_FirmwaresNotCreatedException;
        private string _entityException_FirmwaresNotDeletedException;
        private string _entityException_FirmwareNotFoundException;
        private string _entityException_FirmwaresNotUpdatedException;
        private string _entityException_FirmwaresBinaryDataNotCreatedException;
        private string _entityException_FirmwaresBinaryDataNotDeletedException;
        private string _entityException_FirmwaresBinaryDataNotFoundException;
        private string _entityException_FirmwaresBinaryDataNotUpdatedException;
        private string _entityException_FirmwaresLastMinorVersionNotFoundException;
        private string _entityException_FirmwareNotUpdatedIsAssignedException;
        private string _entityException_AccessToElementWithoutSystemContextNotAllowedException;
        private string _entityException_HistoricalProgramTypeNotValidException;
        private string _entityException_HandOutInKeyTypeNotValidException;
        /// <summary>
        /// Five Installation fields. The last two end in FromFileException, like
        /// _entityException_AACompanyCodeNotGetFromFileException and
        /// _entityException_GettingUserRightsFromFileException elsewhere in this run.
        /// </summary>
        private string _entityException_InstallationNotFoundException;
        private string _entityException_InstallationTypeNotValidException;
        private string _entityException_InstallationNotCreatedOrUpdatedException;
        private string _entityException_InstallationTypeByAACompanyCodeFromFileException;
        private string _entityException_MasterInstallationTypeFromFileException;
        /// <summary>
        /// Three KeyAccesses fields here. Ten more with the _entityException_KeyAccesses prefix
        /// appear much further down, nine of them together and one,
        /// KeyAccessesGiveRemoveFullAccessIsNotAllowed, near the end.
        /// </summary>
        private string _entityException_KeyAccessesKeyTypeNotValidException;
        private string _entityException_KeyAccessesModeNotValidException;
        private string _entityException_KeyAccessesOperationNotImplementedException;
        /// <summary>
        /// The KeyGroup and ElectronicKey subgroups each have five fields: Type, NotUpdated,
        /// NotCreated, NotDeleted and NotFound endings, in different orders. The KeyGroup
        /// AlreadyExported and AlreadyProgrammed fields are declared further down.
        /// </summary>
        private string _entityException_KeyGroupTypeNotValidException;
        private string _entityException_KeyGroupNotUpdatedException;
        private string _entityException_KeyGroupNotCreatedException;
        private string _entityException_KeyGroupNotDeletedException;
        private string _entityException_KeyGroupNotFoundException;
        private string _entityException_ElectronicKeyNotDeletedException;
        private string _entityException_ElectronicKeyNotUpdatedException;
        private string _entityException_ElectronicKeyNotCreatedException;
        private string _entityException_ElectronicKeyTypeNotValidException;
        private string _entityException_ElectronicKeyNotFoundException;
        private string _entityException_KeyHolderTypeNotValidException;
        private string _entityException_LocalPDTypeNotValidException;
        private string _entityException_LocalPDNotUpdatedException;
        private string _entityException_LocalPDNotDeletedException;
        private string _entityException_KeyCreationPlaceNotValidException;
        /// <summary>
        /// The MechanicalPosition run has four fields, with NotFound. MechanicalKey has three, with
        /// no NotFound counterpart in this list.
        /// </summary>
        private string _entityException_MechanicalPositionNotCreatedException;
        private string _entityException_MechanicalPositionNotUpdatedException;
        private string _entityException_MechanicalPositionNotDeletedException;
        private string _entityException_MechanicalPositionNotFoundException;
        private string _entityException_MechanicalKeyNotCreatedException;
        private string _entityException_MechanicalKeyNotUpdatedException;
        private string _entityException_MechanicalKeyNotDeletedException;
        private string _entityException_ContactInformationItemNameNotSpecifiedForCustomTypeException;
        private string _entityException_ContactInformationParsingException;
        /// <summary>
        /// _entityException_RemotePDTypeNotValidException is the only RemotePD field in this run.
        /// Five more _entityException_RemotePD fields are declared near the end of the list.
        /// </summary>
        private string _entityException_RemotePDTypeNotValidException;
        /// <summary>
        /// The System fields use both Notupdated and NotUpdated in their names. A case-sensitive
        /// search for either form finds only part of the run.
        /// </summary>
        private string _entityException_SystemCreatioInformationNotupdatedException;
        private string _entityException_SystemCustomerNotAssignedException;
        private string _entityException_SystemCylinderTypeNotValidException;
        private string _entityException_SystemExportingInformationNotupdatedException;
        private string _entityException_SystemImportingInformationNotupdatedException;
        private string _entityException_SystemInUseInformationNotupdatedException;
        private string _entityException_SystemLockingsNotupdatedException;
        private string _entityException_SystemNotCreatedException;
        private string _entityException_SystemNotDeletedException;
        private string _entityException_SystemNotFoundException;
        private string _entityException_SystemNotReleasedException;
        private string _entityException_SystemNotUpdatedException;
        private string _entityException_SystemTypeNotValidException;
        private string _entityException_SystemUpdatingInformationNotupdatedException;
        private string _entityException_SystemAllInformationNotUpdatedException;
        /// <summary>
        /// Seven SystemCYMENEXGenerator fields.
        /// _entityException_SystemCYMENEXGeneratorHasReachedTheLimitOfSystemsToCreate, further
        /// down, shares the prefix and suffix start.
        /// </summary>
        private string _entityException_SystemCYMENEXGeneratorNotFoundException;
        private string _entityException_SystemCYMENEXGeneratorNotCreatedException;
        private string _entityException_SystemCYMENEXGeneratorNotUpdatedException;
        private string _entityException_SystemCYMENEXGeneratorNotInitializedException;
        private string _entityException_SystemCYMENEXGeneratorAlreadyInitializedException;
        private string _entityException_SystemCYMENEXGeneratorNotResetedException;
        private string _entityException_SystemCYMENEXGeneratorNextSystemToGenerateAlreadyExistsException;
        /// <summary>
        /// Six SystemIDCard fields. The last two concern PIN codes: one ends in NotIncremented and
        /// one in NotUpdated.
        /// </summary>
        private string _entityException_SystemIDCardNotCreatedException;
        private string _entityException_SystemIDCardNotDeletedException;
        private string _entityException_SystemIDCardNotFoundException;
        private string _entityException_SystemIDCardNotUpdatedException;
        private string _entityException_SystemIDCardPINCodeNotIncrementedException;
        private string _entityException_SystemIDCardPINCodeNotUpdatedException;
        /// <summary>
        /// User fields run through UserRightNameNotDefinedException.
        /// _entityException_UserIsNotActiveException, _entityException_UserIsDeletedException,
        /// _entityException_UserNotAllowedInThisInstallationException and
        /// _entityException_UserInstallationIsNotActiveException are declared much further down
        /// under the same prefix.
        /// </summary>
        private string _entityException_UserNotCreatedOrUpdatedException;
        private string _entityException_UserNotDeletedException;
        private string _entityException_UserNotFoundException;
        private string _entityException_UserPasswordNotSetException;
        private string _entityException_UserTypeNotValidException;
        private string _entityException_GettingUserRightsFromFileException;
        private string _entityException_IssueKeyToUserException;
        private string _entityException_RetrieveKeyFromUserException;
        private string _entityException_UserRightDescriptionNotDefinedException;
        private string _entityException_UserRightNameNotDefinedException;
        /// <summary>
        /// These two fields sit inside the entity run but carry no _entityException_ prefix. Fields
        /// with the same endings under the prefix,
        /// _entityException_UserRightsItemTypeNotFoundException and
        /// _entityException_UserRightsParsingException, are declared after the managers run. The
        /// four are separate strings.
        /// </summary>
        private string _userRightsItemTypeNotFoundException;
        private string _userRightsParsingException;
        /// <summary>
        /// Five UserRights fields: NotUpdated, NotFound, NotValid, ItemModeNotFound and NotCreated.
        /// </summary>
        private string _entityException_UserRightsNotUpdatedException;
        private string _entityException_UserRightsNotFoundException;
        private string _entityException_UserRightsNotValidException;
        private string _entityException_UserRightsItemModeNotFoundException;
        private string _entityException_UserRightsNotCreatedException;
        /// <summary>
        /// Four Reseller fields. Their endings match four of the Customer fields higher up:
        /// NotUpdated, NotCreated, NotFound and EmailNotValid.
        /// </summary>
        private string _entityException_ResellerNotUpdatedException;
        private string _entityException_ResellerNotCreatedException;
        private string _entityException_ResellerNotFoundException;
        private string _entityException_ResellerEmailNotValidException;
        private string _entityException_VersionNotFoundException;

        /// <summary>
        /// The base and two suffixed fields whose suffixes begin with LoggerService and do not end
        /// in Exception.
        /// </summary>
        private string _fileServicesBaseException;
        private string _fileServicesBaseException_LoggerServiceConnectionNotOpened;
        private string _fileServicesBaseException_LoggerServiceParameterValueNotValid;
       
        /// <summary>
        /// The base and one suffixed field. No other member uses the _functionalityBaseException
        /// prefix.
        /// </summary>
        private string _functionalityBaseException;
        private string _functionalityBaseException_ParentItemNotCorrectWhenCreatingMechanicalKeyException;

        /// <summary>
        /// The base is followed by thirty-seven fields. All of their suffixes begin with IoCLoader
        /// except IoCCannotResolveTypeException. The IoCLoaderComponentInstancingModeNotValid and
        /// IoCLoaderComponentInterfaceNameNotValid fields do not end in Exception.
        /// </summary>
        private string _ioCException;
        private string _ioCException_IoCLoaderAsemblyNotLoadedException;
        private string _ioCException_IoCLoaderCellStyleTypeNotFoundException;
        /// <summary>
        /// Command, Frame, View, ViewModel, TemplateSelector, ControlTemplate, Style and CellStyle
        /// each have an AlreadyLoaded field, an AsemblyNotLoaded field and a TypeNotFound field.
        /// The three fields for one kind are scattered through the run rather than adjacent, so a
        /// change to one kind means checking the whole run.
        /// </summary>
        private string _ioCException_IoCLoaderCommandAlreadyLoadedException;
        private string _ioCException_IoCLoaderCommandAsemblyNotLoadedException;
        private string _ioCException_IoCLoaderCommandParameterTypeNotFoundException;
        private string _ioCException_IoCLoaderCommandTypeNotFoundException;
        private string _ioCException_IoCLoaderComponentAsemblyNotLoadedException;
        private string _ioCException_IoCLoaderComponentInstancingModeNotValid;
        private string _ioCException_IoCLoaderComponentInterfaceNameNotValid;
        private string _ioCException_IoCLoaderComponentInterfaceNotFoundException;
        private string _ioCException_IoCLoaderComponentTypeAlreadyLoadedException;
        private string _ioCException_IoCLoaderComponentTypeNameNotValidException;
        private string _ioCException_IoCLoaderComponentTypeNotFoundException;
        private string _ioCException_IoCLoaderControlTemplateTypeNotFoundException;
        private string _ioCException_IoCLoaderFrameAlreadyLoadedException;
        private string _ioCException_IoCLoaderFrameAsemblyNotLoadedException;
        private string _ioCException_IoCLoaderFrameTypeNotFoundException;
        private string _ioCException_IoCLoaderInterfaceAsemblyNotLoadedException;
        private string _ioCException_IoCLoaderInterfaceTypeAlreadyLoadedException;
        private string _ioCException_IoCLoaderStyleTypeNotFoundException;
        private string _ioCException_IoCLoaderTemplateSelectorTypeNotFoundException;
        private string _ioCException_IoCLoaderTypeAlreadyLoadedException;
        private string _ioCException_IoCLoaderViewAlreadyLoadedException;
        private string _ioCException_IoCLoaderViewAsemblyNotLoadedException;
        private string _ioCException_IoCLoaderViewModelAlreadyLoadedException;
        private string _ioCException_IoCLoaderViewModelAsemblyNotLoadedException;
        private string _ioCException_IoCLoaderViewModelTypeNotFoundException;
        private string _ioCException_IoCLoaderViewTypeNotFoundException;
        private string _ioCException_IoCCannotResolveTypeException;
        private string _ioCException_IoCLoaderTemplateSelectorAsemblyNotLoadedException;
        private string _ioCException_IoCLoaderTemplateSelectorAlreadyLoadedException;
        private string _ioCException_IoCLoaderControlTemplateAsemblyNotLoadedException;
        private string _ioCException_IoCLoaderControlTemplateAlreadyLoadedException;
        private string _ioCException_IoCLoaderStyleAsemblyNotLoadedException;
        private string _ioCException_IoCLoaderStyleAlreadyLoadedException;
        private string _ioCException_IoCLoaderCellStyleAsemblyNotLoadedException;
        private string _ioCException_IoCLoaderCellStyleAlreadyLoadedException;

        /// <summary>
        /// The base and six suffixed fields. Two more with this prefix,
        /// _othersBaseException_ServerIsInMaintenanceModeException and
        /// _othersBaseException_ExportSIQFileException, are declared further down.
        /// </summary>
        private string _othersBaseException;
        private string _othersBaseException_NumberNotValidException;
        /// <summary>
        /// The COMPort fields here are separate from the _cLIQAPIException_CLIQAPIComPort fields
        /// further down. The identifiers differ in letter case, COM against Com, which C# treats as
        /// different.
        /// </summary>
        private string _othersBaseException_COMPortNotValidException;
        private string _othersBaseException_COMPortSpeedNotValidException;
        private string _othersBaseException_TimeZoneNotValidException;
        private string _othersBaseException_PhonePrefixNotValidException;
        private string _othersBaseException_ClientProgramVersionIsNotTheRequiredVersionException;

        /// <summary>
        /// The base and three suffixed fields. The prefix _transceiverException_ is distinct from
        /// _transceiverReaderException_, so fields of one family are not reached by searching for
        /// the other prefix with its underscore.
        /// </summary>
        private string _transceiverException;
        private string _transceiverException_DispatcherNotLoadedException;
        private string _transceiverException_FunctionNotImplementedInDummyTransceiverException;
        private string _transceiverException_FunctionNotImplementedInOnlineTransceiverException;

        /// <summary>
        /// Two single-child families, for language and for long processes, each a base name
        /// followed by one suffixed field.
        /// </summary>
        private string _languageException;
        private string _languageException_LanguageCanNotBeLoadException;

        private string _longProcessesBaseException;
        private string _longProcessesBaseException_LongProcessRunModeNotImplementedException;

        /// <summary>
        /// The base and three suffixed fields. The reader-type field shares its suffix with
        /// _customizationException_MagneticCardReaderTypeNotValidException, but the two are
        /// separate fields.
        /// </summary>
        private string _magneticCardBaseException;
        private string _magneticCardBaseException_MagneticCardReaderNotReadyException;
        private string _magneticCardBaseException_OpenMagneticCardReaderSerialPortException;
        private string _magneticCardBaseException_MagneticCardReaderTypeNotValidException;

        /// <summary>
        /// The base and five suffixed fields. The last,
        /// ServiceManagerCouldNotCreateServiceInstance, has no Exception ending.
        /// </summary>
        private string _managersBaseException;
        private string _managersBaseException_ActionManagerCannotCreateActionsSystemForThisKindOfSystemException;
        private string _managersBaseException_SystemActionsGroupNotAvailableForThisTypeOfSystemException;
        private string _managersBaseException_ChangeTrackerOperationNotAllowedException;
        private string _managersBaseException_ChangeTrackerOperationNotValidException;
        private string _managersBaseException_ServiceManagerCouldNotCreateServiceInstance;

        /// <summary>
        /// These are the _entityException_-prefixed counterparts of
        /// _userRightsItemTypeNotFoundException and _userRightsParsingException in the entity run.
        /// They are declared here, after the managers run, and each holds its own value.
        /// </summary>
        private string _entityException_UserRightsItemTypeNotFoundException;
        private string _entityException_UserRightsParsingException;

        /// <summary>
        /// _onlineException heads the biggest family in the list. Its fields appear in many runs:
        /// SecureServer, Edit, Validation, endpoints, Session and transport fields, then many more
        /// scattered through the rest of the list. This first run has eighteen fields whose
        /// suffixes all begin with OnlineSecureServer.
        /// </summary>
        private string _onlineException;
        private string _onlineException_OnlineSecureServerCLIQPreparationSerialNoCannotBeRegisteredException;
        private string _onlineException_OnlineSecureServerCLIQPreparationElementIsNotASIC2Exception;
        private string _onlineException_OnlineSecureServerCLIQPreparationSerialNoAlreadyExistsInDatabaseException;
        private string _onlineException_OnlineSecureServerCLIQPreparationElementInNotValidProgrammingModeException;
        private string _onlineException_OnlineSecureServerEncryptionKeyNotCreatedException;
        private string _onlineException_OnlineSecureServerEncryptionKeyNotFoundException;
        private string _onlineException_OnlineSecureServerBinariesBinaryNotValidException;
        private string _onlineException_OnlineSecureServerBinariesBinaryNotSavedException;
        private string _onlineException_OnlineSecureServerCommandResponsesDoNotMatchWithCommandSentException;
        private string _onlineException_OnlineSecureServerNotAllCommandResultsAreOKException;
        private string _onlineException_OnlineSecureServerNotAllCommandsExecutedException;
        /// <summary>
        /// Four OperationContext fields with StatusNotValid, Invalid, OperationNotValid and
        /// NotFound endings. Each is its own string even where the endings read alike.
        /// </summary>
        private string _onlineException_OnlineSecureServerOperationContextStatusNotValidException;
        private string _onlineException_OnlineSecureServerOperationContextInvalidException;
        private string _onlineException_OnlineSecureServerOperationContextOperationNotValidException;
        private string _onlineException_OnlineSecureServerOperationContextNotFoundException;
        private string _onlineException_OnlineSecureServerSessionsTokenKeyParseException;
        private string _onlineException_OnlineSecureServerAACompanyCodeNotMatchesException;
        private string _onlineException_OnlineSecureServerCertificatesClientCertificateNotFoundException;

        /// <summary>
        /// The Edit pair, RecordOutOfDate and Conflict. No other member carries the OnlineEdit
        /// suffix start.
        /// </summary>
        private string _onlineException_OnlineEditRecordOutOfDateException;
        private string _onlineException_OnlineEditConflictException;

        /// <summary>
        /// The Validation run continues through
        /// _onlineException_OnlineValidationGeneralNotInRangeException. Most entity kinds in it
        /// have a pair of fields, one ending in IDFieldException and one in ID followed by the
        /// entity name, for example IDFirmware or IDDownloader. MechanicalPositions has only the
        /// second of these. For Systems the pair is declared in reverse order.
        /// </summary>
        private string _onlineException_OnlineValidationCLIQPreparationMarkingEmptyOrNullException;
        private string _onlineException_OnlineValidationCLIQPreparationElementTypeNotValidException;
        private string _onlineException_OnlineValidationFirmwaresFirmwareTypeNotValidException;
        private string _onlineException_OnlineValidationFirmwaresFilenameNotValidException;
        private string _onlineException_OnlineValidationFirmwaresBinaryDataNotValidException;
        private string _onlineException_OnlineValidationFirmwaresIDFieldException;
        private string _onlineException_OnlineValidationFirmwaresIDFirmwareException;
        private string _onlineException_OnlineValidationDownloadersFilenameNotValidException;
        private string _onlineException_OnlineValidationDownloadersBinaryDataNotValidException;
        private string _onlineException_OnlineValidationDownloadersIDFieldException;
        private string _onlineException_OnlineValidationDownloadersIDDownloaderException;
        private string _onlineException_OnlineValidationCKeysIDFieldException;
        private string _onlineException_OnlineValidationCKeysIDCKeyException;
        private string _onlineException_OnlineValidationMechanicalPositionsIDMechanicalPositionException;
        private string _onlineException_OnlineValidationGeneralCLIQGoElectronicKeyNotValidForThisSystemException;
        private string _onlineException_OnlineValidationElectronicKeysIDFieldException;
        private string _onlineException_OnlineValidationElectronicKeysIDElectronicKeyException;
        private string _onlineException_OnlineValidationKeyGroupsSomeElectronicKeysAlreadyProgrammedOrWithCLIQIdentityException;
        private string _onlineException_OnlineValidationKeyGroupsKeyGroupTypeAlreadyAppliedException;
        private string _onlineException_OnlineValidationKeyGroupsIDFieldException;
        private string _onlineException_OnlineValidationKeyGroupsIDKeyGroupException;
        private string _onlineException_OnlineValidationMaxNumCylindersExceeded;
        private string _onlineException_OnlineValidationCylindersIDFieldException;
        private string _onlineException_OnlineValidationCylindersIDCylinderException;
        /// <summary>
        /// Seven SystemCYMENEXGenerator validation fields covering the starting and current values,
        /// the prefix and the digit count. Two more prefix-related fields are declared further
        /// down, one of them under a Systems suffix, and both carry a second underscore with a
        /// longer suffix after it.
        /// </summary>
        private string _onlineException_OnlineValidationSystemCYMENEXGeneratorStartingValueBiggerThanMaximumPossibleValueException;
        private string _onlineException_OnlineValidationSystemCYMENEXGeneratorCurrentValueBiggerThanMaximumPossibleValueException;
        private string _onlineException_OnlineValidationSystemCYMENEXGeneratorPrefixCannotContainWhiteSpacesException;
        private string _onlineException_OnlineValidationSystemCYMENEXGeneratorPrefixCannotBeEmptyException;
        private string _onlineException_OnlineValidationSystemCYMENEXGeneratorPrefixLengthPlusNumDigitsBiggerThan15CharactersLongException;
        private string _onlineException_OnlineValidationSystemCYMENEXGeneratorCurrentCounterMustBeBiggerOrEqualToStartingCounterException;
        private string _onlineException_OnlineValidationSystemCYMENEXGeneratorNumDigitsMustBiggerThanZeroException;
        /// <summary>
        /// The ElectronicProducts validation fields run through the IDElectronicProduct field.
        /// _onlineExcpetion_OnlineValidationElectronicProductsExportOptionsNotValidException,
        /// declared near the end, starts with _onlineExcpetion rather than _onlineException, so a
        /// prefix search for this family misses it.
        /// </summary>
        private string _onlineException_OnlineValidationElectronicProductsMotorDriverNotValidException;
        private string _onlineException_OnlineValidationElectronicProductsPulseDelayNotValidException;
        private string _onlineException_OnlineValidationElectronicProductsLowForceTailLengthNotValidException;
        private string _onlineException_OnlineValidationElectronicProductsDelayBetweenTriesNotValidException;
        private string _onlineException_OnlineValidationElectronicProductsNumberOfTriesNotValidException;
        private string _onlineException_OnlineValidationElectronicProductsDelayBetweenPulsesNotValidException;
        private string _onlineException_OnlineValidationElectronicProductsPulseLengthNotValidException;
        private string _onlineException_OnlineValidationElectronicProductsNumberOfPulsesNotValidException;
        private string _onlineException_OnlineValidationElectronicProductsMotorHardTryNotValidException;
        private string _onlineException_OnlineValidationElectronicProductsMotorDirectionNotValidException;
        private string _onlineException_OnlineValidationElectronicProductsMotorDriverIsNotCorrectException;
        /// <summary>
        /// These four fields sit among the ElectronicProducts validation fields, but their suffixes
        /// start with ElectronicProducts rather than OnlineValidation. The first repeats a suffix
        /// also found under _entityException_.
        /// </summary>
        private string _onlineException_ElectronicProductsDownloaderTypeNotValidException;
        private string _onlineException_ElectronicProductsDownloaderNotAssignedException;
        private string _onlineException_ElectronicProductsFirmwareTypeAssignedNotValidException;
        private string _onlineException_ElectronicProductsFirmwareNotAssignedException;
        private string _onlineException_OnlineValidationElectronicProductsKeyBadIndicationDelayNotValidException;
        private string _onlineException_OnlineValidationElectronicProductsKeyGoodIndicationDelayNotValidException;
        private string _onlineException_OnlineValidationElectronicProductsKeyHardTryNotValidException;
        private string _onlineException_OnlineValidationElectronicProductsFeatureNotAvailableForThisElectronicProductTypeException;
        private string _onlineException_OnlineValidationElectronicProductsDelayLockTimeNotValidException;
        private string _onlineException_OnlineValidationElectronicProductsNumberOfTimeWindowsNotValidException;
        private string _onlineException_OnlineValidationElectronicProductsAuditRepeatTimeNotValidException;
        private string _onlineException_OnlineValidationElectronicProductsShutdownTimeoutNotValidException;
        private string _onlineException_OnlineValidationElectronicProductsBatteryStatusNotValidException;
        private string _onlineException_OnlineValidationElectronicProductsIDFieldException;
        private string _onlineException_OnlineValidationElectronicProductsIDElectronicProductException;
        private string _onlineException_OnlineValidationDCSURLNotFinishWithRightCharacterException;
        private string _onlineException_OnlineValidationPreselectedElectronicProductTypeNotValidException;
        private string _onlineException_OnlineValidationPreselectedElectronicProducNotValidException;
        private string _onlineException_OnlineValidationPreselectedElectronicProductIDFieldException;
        private string _onlineException_OnlineValidationComputerSetupOptionsIDFieldException;
        private string _onlineException_OnlineValidationSetupOptionsIDComputerNotValidException;
        private string _onlineException_OnlineValidationEnrolmentKeyUIDNotValidException;
        private string _onlineException_OnlineValidationEnrolmentKeyGroupNotValidException;
        private string _onlineException_OnlineValidationEnrolmentFCodeNotValidException;
        /// <summary>
        /// Four InstallationRights validation fields with no Exception ending, followed by the
        /// InstallationRights IDField field, which has one.
        /// </summary>
        private string _onlineException_OnlineValidationInstallationRightsUseCYMENEXGeneratorAndUseIDCardToExtractCYMENEXWithTheSameState;
        private string _onlineException_OnlineValidationInstallationRightsShowSystemListAndOpenSystemsWithIDCardFalse;
        private string _onlineException_OnlineValidationInstallationRightsIDCardsRightsTrueWithOpenSystemsWithIDCardFalse;
        private string _onlineException_OnlineValidationInstallationRightsCreateCLIQGoAndStandardCLIQSystemsFalse;
        private string _onlineException_OnlineValidationInstallationRightsIDFieldException;
        private string _onlineException_OnlineValidationCustomersIDFieldException;
        private string _onlineException_OnlineValidationCustomersIDCustomerException;
        private string _onlineException_OnlineValidationResellersIDFieldException;
        private string _onlineException_OnlineValidationResellersIDResellerException;
        private string _onlineException_OnlineValidationInstallationsFactoryInstallationCannotBeEnabledDisabledException;
        private string _onlineException_OnlineValidationInstallationsTypeNotValidException;
        private string _onlineException_OnlineValidationInstallationsIDFieldException;
        private string _onlineException_OnlineValidationInstallationsIDInstallationException;
        private string _onlineException_OnlineValidationSystemsIDSystemException;
        private string _onlineException_OnlineValidationSystemsIDFieldException;
        /// <summary>
        /// Six UserContactInformationItem fields. A seventh, ending in ErrorEmailException, is
        /// declared further down under the same suffix start.
        /// </summary>
        private string _onlineException_OnlineValidationUserContactInformationItemPrefixCodeNotValidException;
        private string _onlineException_OnlineValidationUserContactInformationItemValueNotValidException;
        private string _onlineException_OnlineValidationUserContactInformationItemNameNotValidException;
        private string _onlineException_OnlineValidationUserContactInformationItemTypeNotAllowedException;
        private string _onlineException_OnlineValidationUserContactInformationItemGuidNotValidException;
        private string _onlineException_OnlineValidationUserContactInformationItemNotValidException;
        /// <summary>
        /// The Users validation fields mix two spellings, User and Users, after OnlineValidation. A
        /// search on one spelling misses part of this run.
        /// </summary>
        private string _onlineException_OnlineValidationUsersUserRightIDNotValidException;
        private string _onlineException_OnlineValidationUserCannotEnableDisableHimselfException;
        private string _onlineException_OnlineValidationUserUsernameAlreadyExistException;
        private string _onlineException_OnlineValidationUsersUserDoesNotHaveKeyException;
        private string _onlineException_OnlineValidationUserCannotReceiveKeyException;
        private string _onlineException_OnlineValidationUsersUserTypeNotAllowedException;
        private string _onlineException_OnlineValidationUsersIDFieldException;
        private string _onlineException_OnlineValidationUsersIDUserException;
        private string _onlineException_OnlineValidationUsersPasswordException;
        private string _onlineException_OnlineValidationUsersUsernameException;
        private string _onlineException_OnlineValidationAuthenticationAssignedToKeyUserNotMatchesKeyType;
        private string _onlineException_OnlineValidationAuthenticationPINPUKLengthNotValidException;
        /// <summary>
        /// Five AAKeys validation fields here. Many more OnlineValidationAAKeys fields, including
        /// three plain ones and the ReplacementProcess set, are declared further down.
        /// </summary>
        private string _onlineException_OnlineValidationAAKeysMasterAndReplacemenetAAKeysCannotBeEnabledDisabledException;
        private string _onlineException_OnlineValidationAAKeysIDFieldException;
        private string _onlineException_OnlineValidationAAKeysAAKeyNotIssuedToUserException;
        private string _onlineException_OnlineValidationAAKeysNotIssuableException;
        private string _onlineException_OnlineValidationAAKeysIDAAKeyException;
        /// <summary>
        /// Fields for the token, for value encoding and decoding, and for GetFieldValue encoding,
        /// decoding and ID field checks. Further down, the TokenMustBeTheMasterAAKey,
        /// TokenMustBeAAKey and TokenAccessCode fields extend the token subgroup.
        /// </summary>
        private string _onlineException_OnlineValidationTokenNotValidException;
        private string _onlineException_OnlineValidationValueDecodingException;
        private string _onlineException_OnlineValidationValueEncodingException;
        private string _onlineException_OnlineValidationGetFieldValueEncodingException;
        private string _onlineException_OnlineValidationGetFieldValueDecodingException;
        private string _onlineException_OnlineValidationGetFieldValueIDFieldNotValidException;
        /// <summary>
        /// Seven DataTypes fields. An eighth,
        /// _onlineException_OnlineValidationDataTypesNotValidTimeValue, is declared further down
        /// and has no Exception ending.
        /// </summary>
        private string _onlineException_OnlineValidationDataTypesMinValueException;
        private string _onlineException_OnlineValidationDataTypesStringEmptyException;
        private string _onlineException_OnlineValidationDataTypesInt32ValueException;
        private string _onlineException_OnlineValidationDataTypesBooleanValueException;
        private string _onlineException_OnlineValidationDataTypesByteArrayLengthNotValidException;
        private string _onlineException_OnlineValidationDataTypesStringLengthNotValidException;
        private string _onlineException_OnlineValidationDataTypesStringNullException;
        /// <summary>
        /// Twelve General validation fields.
        /// GeneralCLIQGoElectronicKeyNotValidForThisSystemException higher up, and the
        /// GeneralRangeIsNotValid, GeneralEndDateTimeBiggerThanStartDateTime and
        /// GeneralCLIQGoElectronicKeyItIsAlreadyProgrammed fields further down, share the
        /// OnlineValidationGeneral start but are not in this run.
        /// </summary>
        private string _onlineException_OnlineValidationGeneralFCodeNotAllowedException;
        private string _onlineException_OnlineValidationGeneralUserNotWorkingWithThisSystemException;
        private string _onlineException_OnlineValidationGeneralProgramTypeNotAllowedException;
        private string _onlineException_OnlineValidationGeneralValueMustBeNullException;
        private string _onlineException_OnlineValidationGeneralNullNotValidException;
        private string _onlineException_OnlineValidationGeneralCLIQQkeyIDNotValid;
        private string _onlineException_OnlineValidationGeneralCLIQQkeyGrupNotValid;
        private string _onlineException_OnlineValidationGeneralAACompanyCodeIsUnknown;
        private string _onlineException_OnlineValidationGeneralLanguageCodeException;
        private string _onlineException_OnlineValidationGeneralRecordVersionNotValidException;
        private string _onlineException_OnlineValidationGeneralAACompanyCodeNotMatchException;
        private string _onlineException_OnlineValidationGeneralNotInRangeException;

        /// <summary>
        /// The _onlineException_ counterparts of the two _cLIQPreparationCustomBaseException_
        /// fields near the top. Each of the four holds its own value.
        /// </summary>
        private string _onlineException_CLIQPreparationCustomMarkingAlreadyExistsException;
        private string _onlineException_CLIQPreparationCustomElementTypeNotValidException;

        /// <summary>
        /// The authentication and access rights fields. Five more fields with the
        /// OnlineAuthenticationTokenKey suffix start (CannotBeAuthenticated, PINNotValid,
        /// PUKNotValid, PINDisabled and PUKDisabled) are declared after the value converter fields.
        /// </summary>
        private string _onlineException_OnlineAuthenticationTokenKeyNotValidException;
        private string _onlineException_OnlineInstallationRightsNotAllowedException;
        private string _onlineException_OnlineAccessRightsAAKeyDataException;
        private string _onlineException_OnlineAccessRightsNotAllowedException;
        private string _onlineException_OnlineAccessRightsUserDataException;
        private string _onlineException_OnlineAccessRightsInstallationDataException;
        /// <summary>
        /// Three endpoint families, CLIQPreparationServiceContractEndpoint,
        /// SecureServiceContractEndpoint and ServiceContractEndpoint, each have the same four
        /// endings in the same order: SetBaseAddress, NotValid, FileParse and FileNotFound. The
        /// twelve are independent fields.
        /// _onlineException_ServiceEndpointCannotBeConnectedException, below, is not part of these
        /// families.
        /// </summary>
        private string _onlineException_CLIQPreparationServiceContractEndpointSetBaseAddressException;
        private string _onlineException_CLIQPreparationServiceContractEndpointNotValidException;
        private string _onlineException_CLIQPreparationServiceContractEndpointFileParseException;
        private string _onlineException_CLIQPreparationServiceContractEndpointFileNotFoundException;
        private string _onlineException_SecureServiceContractEndpointSetBaseAddressException;
        private string _onlineException_SecureServiceContractEndpointNotValidException;
        private string _onlineException_SecureServiceContractEndpointFileParseException;
        private string _onlineException_SecureServiceContractEndpointFileNotFoundException;
        private string _onlineException_ServiceContractEndpointSetBaseAddressException;
        private string _onlineException_ServiceContractEndpointNotValidException;
        private string _onlineException_ServiceContractEndpointFileParseException;
        private string _onlineException_ServiceContractEndpointFileNotFoundException;

        private string _onlineException_OnlineEnrolmentRemovingException;
        private string _onlineException_OnlineEnrolmentAddingException;

        /// <summary>
        /// Fourteen OnlineSession fields covering refresh and access tokens, session lists,
        /// deletion, configuration loading and session information.
        /// OnlineSessionMasterAAKeyReplacementTimeExpiredException and
        /// OnlineSessionPaperKeysTimeExpiredException are declared further down.
        /// </summary>
        private string _onlineException_OnlineSessionRefreshTokenInstallationNotActiveException;
        private string _onlineException_OnlineSessionRefreshTokenUserDeletedException;
        private string _onlineException_OnlineSessionRefreshTokenUserNotActiveException;
        private string _onlineException_OnlineSessionGetSessionListException;
        private string _onlineException_OnlineSessionAdministratorRightsRequiredException;
        private string _onlineException_OnlineSessionDeleteSessionException;
        private string _onlineException_OnlineSessionUpdateSessionInformationException;
        private string _onlineException_OnlineSessionRefreshTokenExpiredException;
        private string _onlineException_OnlineSessionAccessTokenExpiredException;
        private string _onlineException_OnlineSessionDeleteUserSessionsException;
        private string _onlineException_OnlineSessionLoadConfigurationFileException;
        private string _onlineException_OnlineSessionSessionTypeNotValidException;
        private string _onlineException_OnlineSessionGetSessionInformationException;
        private string _onlineException_OnlineSessionGenerateSessionInformationException;

        private string _onlineException_OnlineGenerateMulticommandServerMessageException;

        /// <summary>
        /// Seven transport-level fields, from URL parameters to the service endpoint connection.
        /// _onlineException_OnlineServiceWebException is independent of the standalone
        /// _webException field declared later.
        /// </summary>
        private string _onlineException_OnlineSetURLParameterException;
        private string _onlineException_OnlineFunctionNotAvailableException;
        private string _onlineException_OnlineComunicationException;
        private string _onlineException_OnlineTimeOutCallException;
        private string _onlineException_OnlineProtocolException;
        private string _onlineException_OnlineServiceWebException;
        private string _onlineException_ServiceEndpointCannotBeConnectedException;

        /// <summary>
        /// The base and twenty suffixed fields, each suffix starting with TransceiverReader. Four
        /// more with this prefix, for KeyAccesses, BackupInformation, BackupRequest and CustomTask,
        /// are declared further down.
        /// </summary>
        private string _transceiverReaderException;
        private string _transceiverReaderException_TransceiverReaderCKeyException;
        private string _transceiverReaderException_TransceiverReaderMechanicalPositionException;
        private string _transceiverReaderException_TransceiverReaderConfigurationRequiredClientVersionException;
        private string _transceiverReaderException_TransceiverReaderCylinderException;
        private string _transceiverReaderException_TransceiverReaderKeyGroupException;
        private string _transceiverReaderException_TransceiverReaderElectronicKeyException;
        private string _transceiverReaderException_TransceiverReaderUserRightsException;
        private string _transceiverReaderException_TransceiverReaderSessionException;
        private string _transceiverReaderException_TransceiverReaderVersionsException;
        private string _transceiverReaderException_TransceiverReaderVersionFilesException;
        private string _transceiverReaderException_TransceiverReaderFirmwareException;
        private string _transceiverReaderException_TransceiverReaderDownloaderException;
        private string _transceiverReaderException_TransceiverReaderSystemIDCardsException;
        private string _transceiverReaderException_TransceiverReaderSystemCYMENEXGeneratorException;
        private string _transceiverReaderException_TransceiverReaderBrandingCodeException;
        private string _transceiverReaderException_TransceiverReaderConfigurationDataException;
        private string _transceiverReaderException_TransceiverReaderSystemException;
        private string _transceiverReaderException_TransceiverReaderInstallationException;
        private string _transceiverReaderException_TransceiverReaderCustomerException;
        private string _transceiverReaderException_TransceiverReaderUserException;

        /// <summary>
        /// A base name with no suffixed fields anywhere in the list.
        /// </summary>
        private string _validationPropertyBaseException;

        /// <summary>
        /// The suffixed field is declared before its base here, unlike the earlier runs. No field
        /// has an initializer, so declaration order has no effect on any value.
        /// </summary>
        private string _parametersBaseException_ParameterNotStoredException;
        private string _parametersBaseException;

        /// <summary>
        /// Thirteen suffixed fields come before their base _programmingBaseException, which closes
        /// the run. The _onlineException_Programming fields further down are a different family and
        /// do not share this prefix.
        /// </summary>
        private string _programmingBaseException_ProgrammingAAKeyTypeNotValidToBeProgrammedException;
        private string _programmingBaseException_ProgrammingCKeyTypeNotValidToBeProgrammedException;
        private string _programmingBaseException_ProgrammingCylinderSideNotValidException;
        private string _programmingBaseException_ProgrammingCylinderSidesHaveDifferentCLIQGroupIdentities;
        private string _programmingBaseException_ProgrammingDownloaderNotInitializedException;
        private string _programmingBaseException_ProgrammingFirmwareNotInitializedException;
        private string _programmingBaseException_ProgrammingListSizesNotValidForThisTypeOfElementException;
        private string _programmingBaseException_ProgrammingVerificationNotCorrectIdentityException;
        private string _programmingBaseException_ProgrammingVerificationNotInFunctionalModeException;
        private string _programmingBaseException_ProgrammingAbortException;
        private string _programmingBaseException_ProgrammingChangeElementException;
        private string _programmingBaseException_ProgrammingRetryException;
        private string _programmingBaseException_ProgrammingSkipException;
        private string _programmingBaseException;

        // Strings_ApplicationServices
        private string _applicationServices_PickedKeyForHandOutInNotFoundException;
        /// <summary>
        /// The _applicationServices_ run reaches to _applicationServices_UserRightsParseException,
        /// and its base _applicationServices is declared last. Subgroups cover context options,
        /// data model fields, encryption keys, the SuperlockWinForKeybank reader, the BelderiaMox
        /// and Bak parsers, the encryption service, user authentication, themes, templates and
        /// styles, the update service and user rights.
        /// </summary>
        private string _applicationServices_ContextMenuOptionNotFoundException;
        /// <summary>
        /// Three separate NotFound fields: CategoryContextOption, ContextMenuOption and
        /// ContextOption. Each needs to be matched by its full name.
        /// </summary>
        private string _applicationServices_CategoryContextOptionNotFoundException;
        private string _applicationServices_CategoryContextOptionNotTranslatableToStringException;
        /// <summary>
        /// The five AlreadyRestrictedBy endings, InstallationType, SystemType,
        /// ThisCustomRestriction, UserRight and UserType, recur in the same order for Field in this
        /// run and for UI in the _uIModelBaseException_ run. That makes fifteen separate fields.
        /// </summary>
        private string _applicationServices_ContextOptionAlreadyRestrictedByInstallationTypeException;
        private string _applicationServices_ContextOptionAlreadyRestrictedBySystemTypeException;
        private string _applicationServices_ContextOptionAlreadyRestrictedByThisCustomRestrictionException;
        private string _applicationServices_ContextOptionAlreadyRestrictedByUserRightException;
        private string _applicationServices_ContextOptionAlreadyRestrictedByUserTypeException;
        private string _applicationServices_ContextOptionCollectionNotSupportedException;
        private string _applicationServices_ContextOptionNotTranslatableToStringException;
        /// <summary>
        /// The RestrictionCriteriaFromCollectionNotDefined ending appears for ContextOption here
        /// and for Field further down. CustomRestrictionExecution appears for Field and for UI.
        /// Each is a separate field.
        /// </summary>
        private string _applicationServices_ContextOptionRestrictionCriteriaFromCollectionNotDefinedException;
        private string _applicationServices_ContextOptionNotFoundException;
        private string _applicationServices_DefaultSelectionsItemNotFoundException;
        private string _applicationServices_FastButtonNotFoundException;
        /// <summary>
        /// The data model field subgroup runs through UpdateCacheForPickedFieldsNotValid. Several
        /// of its names start with Field and several with DataModelField, so a search on one start
        /// does not find all of them.
        /// </summary>
        private string _applicationServices_DataModelFieldAlreadyPickedException;
        private string _applicationServices_DataModelFieldAlreadyRegisteredException;
        private string _applicationServices_DataModelFieldCollectionNotTranslatableToStringException;
        private string _applicationServices_DataModelFieldNotFoundException;
        private string _applicationServices_DataModelFieldOutOfRangeException;
        private string _applicationServices_DataModelPickedFieldIndexNotValidException;
        private string _applicationServices_DefaultPickedFieldsGeneratorNotDefinedForCollectionException;
        private string _applicationServices_FieldAlreadyAttachedToCollectionException;
        private string _applicationServices_FieldAlreadyRestrictedByInstallationTypeException;
        private string _applicationServices_FieldAlreadyRestrictedBySystemTypeException;
        private string _applicationServices_FieldAlreadyRestrictedByThisCustomRestrictionException;
        private string _applicationServices_FieldAlreadyRestrictedByUserRightException;
        private string _applicationServices_FieldAlreadyRestrictedByUserTypeException;
        private string _applicationServices_FieldCustomRestrictionExecutionException;
        private string _applicationServices_FieldRestrictionCriteriaFromCollectionNotDefinedException;
        private string _applicationServices_PickedDataModelFieldNotFoundException;
        private string _applicationServices_UpdateCacheForPickedFieldsNotValidException;
        /// <summary>
        /// Five EncryptionKeys fields: NotSet, and four Get… fields for functionality, generic,
        /// launcher source and secure firmware information.
        /// </summary>
        private string _applicationServices_EncryptionKeysNotSetException;
        private string _applicationServices_EncryptionKeysGetFunctionalityException;
        private string _applicationServices_EncryptionKeysGetGenericInformationException;
        private string _applicationServices_EncryptionKeysGetLauncherSourceInformationException;
        private string _applicationServices_EncryptionKeysGetSecureFirmwareKFwInformationException;
        /// <summary>
        /// Fourteen SuperlockWinForKeybank fields: five Header fields, six Reading fields, two
        /// System fields and one Update field.
        /// </summary>
        private string _applicationServices_SuperlockWinForKeybankHeaderCannotBeReadException;
        private string _applicationServices_SuperlockWinForKeybankHeaderFirstBytesNotValidException;
        private string _applicationServices_SuperlockWinForKeybankHeaderLastBytesNotValidException;
        private string _applicationServices_SuperlockWinForKeybankHeaderSystemTypeControlBytesNotValidException;
        private string _applicationServices_SuperlockWinForKeybankHeaderSystemTypeNotValidException;
        private string _applicationServices_SuperlockWinForKeybankReadingAdminInfoException;
        private string _applicationServices_SuperlockWinForKeybankReadingCylInfoException;
        private string _applicationServices_SuperlockWinForKeybankReadingGroupInfoException;
        private string _applicationServices_SuperlockWinForKeybankReadingKeyInfoException;
        private string _applicationServices_SuperlockWinForKeybankReadingQtyException;
        private string _applicationServices_SuperlockWinForKeybankReadingXDataInfoException;
        private string _applicationServices_SuperlockWinForKeybankSystemCorruptedException;
        private string _applicationServices_SuperlockWinForKeybankSystemNotCompatibleException;
        private string _applicationServices_SuperlockWinForKeybankUpdateSystemException;
        /// <summary>
        /// The Bak... entries repeat the BelderiaMox... parsing set (boolean, date time, integer,
        /// string, checksum), and each set keeps its own fields. Adding a parse case to one set
        /// does not cover the other.
        /// </summary>
        private string _applicationServices_BelderiaMoxBooleanNotValidParsingException;
        private string _applicationServices_BelderiaMoxDateTimeNotValidParsingException;
        private string _applicationServices_BelderiaMoxIntegerNotValidParsingException;
        private string _applicationServices_BelderiaMoxStringNotValidParsingException;
        private string _applicationServices_BelderiaMoxChecksumAlreadyParsedException;
        private string _applicationServices_BelderiaMoxChecksumNotFoundException;
        private string _applicationServices_BelderiaMoxChecksumNotValidException;
        /// <summary>
        /// The LockingPlan pair and the RecordIDNotValidParsing field have no Bak counterpart. In
        /// turn, Bak's RecordTagNotValidParsing field and its SystemRecord pair have no BelderiaMox
        /// counterpart.
        /// </summary>
        private string _applicationServices_BelderiaMoxLockingPlanNotFoundException;
        private string _applicationServices_BelderiaMoxLockingPlanAlreadyParsedException;
        private string _applicationServices_BelderiaMoxRecordIDNotValidParsingException;
        private string _applicationServices_BakBooleanNotValidParsingException;
        private string _applicationServices_BakDateTimeNotValidParsingException;
        private string _applicationServices_BakIntegerNotValidParsingException;
        private string _applicationServices_BakStringNotValidParsingException;
        private string _applicationServices_BakChecksumAlreadyParsedException;
        private string _applicationServices_BakChecksumNotFoundException;
        private string _applicationServices_BakChecksumNotValidException;
        private string _applicationServices_BakRecordTagNotValidParsingException;
        private string _applicationServices_BakSystemRecordAlreadyParsedException;
        private string _applicationServices_BakSystemRecordNotFoundException;
        /// <summary>
        /// Three EncryptionService fields, for the IV, for key and IV together, and for the key.
        /// Each value is kept separately.
        /// </summary>
        private string _applicationServices_EncryptionServiceIvValueNotValidException;
        private string _applicationServices_EncryptionServiceKeyAndIvValueNotValidException;
        private string _applicationServices_EncryptionServiceKeyValueNotValidException;
        /// <summary>
        /// Seven user authentication fields. Two of them, the InstallationIsNotActive one and the
        /// NotAllowedOnThisInstallation one, have no Exception ending.
        /// _entityException_UserIsNotActiveException and the related entity fields further down are
        /// worded similarly but are distinct.
        /// </summary>
        private string _applicationServices_UserAuthenticationPasswordNotValidException;
        private string _applicationServices_UserAuthenticationUsernameNotValidException;
        private string _applicationServices_UserCannotBeAuthenticatedBecauseInstallationIsNotActive;
        private string _applicationServices_UserCannotBeAuthenticatedBecauseIsNotActiveException;
        private string _applicationServices_UserCannotBeAuthenticatedBecauseIsNotAllowedOnThisInstallation;
        private string _applicationServices_UserCannotBeAuthenticatedBecauseItIsAlreadyLoggedInException;
        private string _applicationServices_UserTypeNotAcceptedForLogInException;
        private string _applicationServices_ThemeCannotBeLoadedException;
        private string _applicationServices_ThemeThumbnailCannotBeFoundException;
        private string _applicationServices_TopMenuOptionNotFoundException;
        /// <summary>
        /// The template and style fields: ControlTemplate NotFound, DataTemplate AlreadyRegistered
        /// and NotFound, and Style AlreadyRegistered and NotFound.
        /// </summary>
        private string _applicationServices_ControlTemplateNotFoundException;
        private string _applicationServices_DataTemplateAlreadyRegisteredException;
        private string _applicationServices_DataTemplateNotFoundException;
        private string _applicationServices_StyleAlreadyRegisteredException;
        private string _applicationServices_StyleNotFoundException;
        private string _applicationServices_UpdateServiceIDatabaseValueNotValidException;
        private string _applicationServices_UpdateServiceIDBConnectionValueNotValidException;
        private string _applicationServices_UpdateServiceStringValueNotValidException;
        /// <summary>
        /// Four user right fields. UserRightsParseException here, _userRightsParsingException and
        /// _entityException_UserRightsParsingException are three different fields.
        /// </summary>
        private string _applicationServices_UserRightAlreadyAddedException;
        private string _applicationServices_UserRightItemTypeAllowOperationNotImplementedException;
        private string _applicationServices_UserRightItemTypeEvaluationModeNotImplementedException;
        private string _applicationServices_UserRightsParseException;
        
        /// <summary>
        /// The base of the application services run. Unlike most base names in the list, it does
        /// not end in Exception.
        /// </summary>
        private string _applicationServices;

        // Strings_UIModelBase
        private string _uIModelBaseException_FieldNotFoundInFieldPickerAvailableItemsException;
        /// <summary>
        /// The UIModelBase run has its base last. It holds two FieldPicker fields, three
        /// SystemsOpened collection fields, the five UIAlreadyRestrictedBy fields and three custom
        /// function or restriction fields. Two Concurrency fields with this prefix are declared
        /// near the end of the list.
        /// </summary>
        private string _uIModelBaseException_FieldNotFoundInFieldPickerSelectedFieldItemsException;
        private string _uIModelBaseException_SystemInSystemsOpenedCollectionNotFoundException;
        private string _uIModelBaseException_SystemIsAlreadyAddedInSystemsOpenedCollectionException;
        private string _uIModelBaseException_SystemNotFoundInSystemsOpenedCollectionException;
        private string _uIModelBaseException_UIAlreadyRestrictedByInstallationTypeException;
        private string _uIModelBaseException_UIAlreadyRestrictedBySystemTypeException;
        private string _uIModelBaseException_UIAlreadyRestrictedByThisCustomRestrictionException;
        private string _uIModelBaseException_UIAlreadyRestrictedByUserRightException;
        private string _uIModelBaseException_UIAlreadyRestrictedByUserTypeException;
        private string _uIModelBaseException_UICustomFunctionTypeNotMatchesWithPreviousException;
        private string _uIModelBaseException_UICustomFunctionTypeNotValidException;
        private string _uIModelBaseException_UICustomRestrictionExecutionException;
        private string _uIModelBaseException;

        //Strings_UserAuthentication
        private string _userAuthenticationException_IncorrectUsernameOrPasswordException;
        /// <summary>
        /// The user authentication pair and its base. One more field with the
        /// _userAuthenticationException_ prefix, UserAuthenticatedModeNotValid, is declared further
        /// down.
        /// </summary>
        private string _userAuthenticationException_UserAuthenticationResultNotValidException;
        private string _userAuthenticationException;
        // Strings_ValueConverters
        private string _valueConvertersBaseException_ConvertBackForValueConverterNotImplementedException;
        /// <summary>
        /// The value converter base follows its one suffixed field. The fields after it, through
        /// the UserInstallationIsNotActive field, belong to the online and entity families rather
        /// than to value converters.
        /// </summary>
        private string _valueConvertersBaseException;
        private string _onlineException_OnlineSecureServerSessionsSessionNotFoundException;
        private string _onlineException_OnlineAuthenticationTokenKeyCannotBeAuthenticatedException;
        private string _onlineException_OnlineAuthenticationTokenKeyPINNotValidException;
        private string _onlineException_OnlineAuthenticationTokenKeyPUKNotValidException;
        private string _onlineException_OnlineAuthenticationTokenKeyPINDisabledException;
        private string _onlineException_OnlineAuthenticationTokenKeyPUKDisabledException;
        private string _entityException_UserIsNotActiveException;
        private string _entityException_UserIsDeletedException;
        private string _entityException_UserNotAllowedInThisInstallationException;
        private string _entityException_UserInstallationIsNotActiveException;
        /// <summary>
        /// The database manager fields nest one level deeper than the others. Rows, QueryValue,
        /// Query, Connection and Command each have a base name followed by fields carrying that
        /// base as a prefix. Identifiers are case-sensitive, so _databaseManagerexception and the
        /// _databaseManagerException_ prefix of the last two fields in this run do not match. No
        /// field is named _databaseManagerException.
        /// </summary>
        private string _databaseManagerexception;
        private string _databaseManagerRowsException;
        private string _databaseManagerRowsException_DatabaseManagerRowsGetValueException;
        private string _databaseManagerRowsException_DatabaseManagerRowsGetFieldNamesException;
        private string _databaseManagerRowsException_DatabaseManagerGetRowFieldIndexException;
        private string _databaseManagerRowsException_DatabaseManagerFetchRowsException;
        private string _databaseManagerQueryValueException;
        private string _databaseManagerQueryValueException_DatabaseManagerExecuteQueryValueException;
        private string _databaseManagerQueryValueException_DatabaseManagerCreateQueryValueException;
        private string _databaseManagerQueryException;
        private string _databaseManagerQueryException_DatabaseManagerExecuteQueryException;
        private string _databaseManagerQueryException_DatabaseManagerCreateQueryException;
        private string _databaseManagerConnectionException;
        private string _databaseManagerConnectionException_DatabaseManagerOpenConnectionException;
        private string _databaseManagerConnectionException_DatabaseManagerCloseConnectionException;
        /// <summary>
        /// The Command subgroup has three fields. Its last, the out parameter conversion field, has
        /// no Exception ending.
        /// </summary>
        private string _databaseManagerCommandException;
        private string _databaseManagerCommandException_DatabaseManagerExecuteCommandException;
        private string _databaseManagerCommandException_DatabaseManagerCreateCommandException;
        private string _databaseManagerCommandException_DatabaseManagerCommandOutParameterValueConversion;
        private string _databaseManagerException_DatabaseManagerRetrieveTableNamesException;
        private string _databaseManagerException_DatabaseManagerExistsDatabaseException;

        /// <summary>
        /// The base of the _cLIQAPIException_ family, which continues through the
        /// ACKElementNotPresent field. Many more fields with this prefix are declared further down,
        /// for system keys, export, import, ID cards and RemotePD. Inside this run the suffixes
        /// mostly start with CLIQAPI followed by a subsystem name.
        /// </summary>
        private string _cLIQAPIException;
        private string _cLIQAPIException_CLIQAPIMaintenanceWipeElementException;
        /// <summary>
        /// Six SecureDatabase fields, then seven RandomNumber fields. Five of those seven start
        /// with RandomNumberGenerator.
        /// </summary>
        private string _cLIQAPIException_CLIQAPISecureDatabaseDatabaseTablesAlreadyExistException;
        private string _cLIQAPIException_CLIQAPISecureDatabaseDatabaseTypeNotValidException;
        private string _cLIQAPIException_CLIQAPISecureDatabaseDatabaseCannotBeConnectedException;
        private string _cLIQAPIException_CLIQAPISecureDatabaseDeleteDatabaseException;
        private string _cLIQAPIException_CLIQAPISecureDatabaseCreateDatabaseException;
        private string _cLIQAPIException_CLIQAPISecureDatabaseCheckDatabaseExistsException;
        private string _cLIQAPIException_CLIQAPIRandomNumberRequestedLengthNotValidException;
        private string _cLIQAPIException_CLIQAPIRandomNumberGenerateGenerateException;
        private string _cLIQAPIException_CLIQAPIRandomNumberGeneratorInitializeGeneratorException;
        private string _cLIQAPIException_CLIQAPIRandomNumberGeneratorSaveToDatabaseException;
        private string _cLIQAPIException_CLIQAPIRandomNumberGeneratorReadFromDatabaseException;
        private string _cLIQAPIException_CLIQAPIRandomNumberGeneratorSetStateException;
        private string _cLIQAPIException_CLIQAPIRandomNumberGeneratorGetStateException;
        /// <summary>
        /// Ten QueryAndResponse fields covering command creation, timeouts, data lengths, received
        /// command fields, checksum and the attempt limit.
        /// </summary>
        private string _cLIQAPIException_CLIQAPIQueryAndResponseCommnadCannotBeCreatedFromByteArrayException;
        private string _cLIQAPIException_CLIQAPIQueryAndResponseTimeOutReceivedException;
        private string _cLIQAPIException_CLIQAPIQueryAndResponseResponseDataLengthNotValidException;
        private string _cLIQAPIException_CLIQAPIQueryAndResponseReceivedWrongCommandMarkException;
        private string _cLIQAPIException_CLIQAPIQueryAndResponseReceivedWrongCommandLengthException;
        private string _cLIQAPIException_CLIQAPIQueryAndResponseReceivedWrongCommandKeyException;
        private string _cLIQAPIException_CLIQAPIQueryAndResponseReceivedWrongCommandAddressException;
        private string _cLIQAPIException_CLIQAPIQueryAndResponseReceivedChecksumErrorException;
        private string _cLIQAPIException_CLIQAPIQueryAndResponseQueryDataLengthTooBigException;
        private string _cLIQAPIException_CLIQAPIQueryAndResponseNumberOfAttempsReachedException;
        /// <summary>
        /// Fourteen LocalPD fields. The WriteTime and ReadTime fields name LocalPDv2 in their
        /// suffix.
        /// </summary>
        private string _cLIQAPIException_CLIQAPILocalPDCannotBeAutodetectedException;
        private string _cLIQAPIException_CLIQAPILocalPDVersionNotValidException;
        private string _cLIQAPIException_CLIQAPILocalPDFunctionNotAvailableException;
        private string _cLIQAPIException_CLIQAPILocalPDWriteLocalPDOptionsException;
        private string _cLIQAPIException_CLIQAPILocalPDWriteTimeNotAvailableForLocalPDv2Exception;
        private string _cLIQAPIException_CLIQAPILocalPDReadTimeNotAvailableForLocalPDv2Exception;
        private string _cLIQAPIException_CLIQAPILocalPDPasswordNotValidException;
        private string _cLIQAPIException_CLIQAPILocalPDOffTimeoutNotValidException;
        private string _cLIQAPIException_CLIQAPILocalPDBacklightTimeNotValidException;
        private string _cLIQAPIException_CLIQAPILocalPDAddressNotValidException;
        private string _cLIQAPIException_CLIQAPILocalPDReadLocalPDOptionsException;
        private string _cLIQAPIException_CLIQAPILocalPDLanguageNotValidException;
        private string _cLIQAPIException_CLIQAPILocalPDBaudrateNotValidException;
        private string _cLIQAPIException_CLIQAPILocalPDPDPortNotValidException;
        private string _cLIQAPIException_CLIQAPICommandNotAllowedInPDPortException;
        private string _cLIQAPIException_CLIQAPIASIC2SpecificFunctionException;
        private string _cLIQAPIException_CLIQAPIValueOutOfRangeException;
        private string _cLIQAPIException_CLIQAPINotImplementedException;
        private string _cLIQAPIException_CLIQAPIGeneralManagerActivateFileException;
        /// <summary>
        /// The first of the four token key fields starts its suffix with TokenKeys instead of
        /// CLIQAPI. A search on CLIQAPITokenKey does not find it.
        /// </summary>
        private string _cLIQAPIException_TokenKeysTokenKeyCannotPerformThisOperationException;
        private string _cLIQAPIException_CLIQAPITokenKeyIsDisableException;
        private string _cLIQAPIException_CLIQAPITokenKeysTokenKeyUIDNotValidException;
        private string _cLIQAPIException_CLIQAPITokenKeysTokenKeyGroupNotValidException;
        /// <summary>
        /// The manager subgroups follow: five RandomModifiers, two CryptoKeys, two Groups, two
        /// SystemKeys, four Systems and three Software fields. More SystemKeysManager,
        /// SystemsManager and GroupsManager fields are declared further down.
        /// </summary>
        private string _cLIQAPIException_CLIQAPIRandomModifiersManagerMACNotValidException;
        private string _cLIQAPIException_CLIQAPIRandomModifiersManagerUpdateRandomModifierException;
        private string _cLIQAPIException_CLIQAPIRandomModifiersManagerModifyFileKeyException;
        private string _cLIQAPIException_CLIQAPIRandomModifiersManagerRandomModifierNotFoundException;
        private string _cLIQAPIException_CLIQAPIRandomModifiersManagerCreateRandomModifierException;
        private string _cLIQAPIException_CLIQAPICryptoKeysManagerCryptoKeyNotFoundException;
        private string _cLIQAPIException_CLIQAPICryptoKeysManagerCreateCryptoKeyException;
        private string _cLIQAPIException_CLIQAPIGroupsManagerGroupDoesNotExistException;
        private string _cLIQAPIException_CLIQAPIGroupsManagerCreateGroupException;
        private string _cLIQAPIException_CLIQAPISystemKeysManagerKSWIDNotFoundException;
        private string _cLIQAPIException_CLIQAPISystemKeysManagerCreateSystemKeyException;
        private string _cLIQAPIException_CLIQAPISystemsManagerCheckExistsSystemException;
        private string _cLIQAPIException_CLIQAPISystemsManagerMoreThanOneSystemSameCYMENEXException;
        private string _cLIQAPIException_CLIQAPISystemsManagerSystemNotFoundException;
        private string _cLIQAPIException_CLIQAPISystemsManagerCreateSystemException;
        private string _cLIQAPIException_CLIQAPISoftwareManagerKPWDNotValidException;
        private string _cLIQAPIException_CLIQAPISoftwareManagerKPWDNotFoundException;
        private string _cLIQAPIException_CLIQAPISoftwareManagerCreateSoftwareException;
        /// <summary>
        /// Five Initialization fields, then four General fields. More CLIQAPIGeneral fields, such
        /// as FunctionOnlyForAESDatabase, are declared further down.
        /// </summary>
        private string _cLIQAPIException_CLIQAPIInitializationNotInitializatedException;
        private string _cLIQAPIException_CLIQAPIInitializationInitializeCommunicationsModuleException;
        private string _cLIQAPIException_CLIQAPIInitializationInitializeSecurityModuleException;
        private string _cLIQAPIException_CLIQAPIInitializationFinalizationErrorException;
        private string _cLIQAPIException_CLIQAPIInitializationInitializationErrorException;
        private string _cLIQAPIException_CLIQAPIGeneralActiveDatabaseNotValidException;
        private string _cLIQAPIException_CLIQAPIGeneralInvalidACKException;
        private string _cLIQAPIException_CLIQAPIGeneralSecurityModuleTypeNotSupportedException;
        private string _cLIQAPIException_CLIQAPIGeneralCommunicationModuleTypeNotSupportedException;
        /// <summary>
        /// Seventeen CLIQAPIFirmware fields covering data reading, motor driver options, general
        /// programming, firmware data writes, diagnostics, device codes, date and time, and
        /// authentication. More Firmware diagnostics and encryption fields are declared further
        /// down.
        /// </summary>
        private string _cLIQAPIException_CLIQAPIFirmwareGetDataReadKsysException;
        private string _cLIQAPIException_CLIQAPIFirmwareMotorDriverOptionsValueNotValidException;
        private string _cLIQAPIException_CLIQAPIFirmwareMotorDriverDriverNotValidException;
        private string _cLIQAPIException_CLIQAPIFirmwareMotorDriverDirectionNotValidException;
        private string _cLIQAPIException_CLIQAPIFirmwareGeneralProgrammingWriteFCodeException;
        private string _cLIQAPIException_CLIQAPIFirmwareGeneralProgrammingProgramAAModeException;
        private string _cLIQAPIException_CLIQAPIFirmwareFwDataWriteCylinderFwDataException;
        private string _cLIQAPIException_CLIQAPIFirmwareFwDataWriteKeyFwDataException;
        private string _cLIQAPIException_CLIQAPIFirmwareDiagnosticsReadWaferDataException;
        private string _cLIQAPIException_CLIQAPIFirmwareDiagnosticsReadElementIdentityException;
        private string _cLIQAPIException_CLIQAPIFirmwareDiagnosticsReadElementVersionException;
        private string _cLIQAPIException_CLIQAPIFirmwareFirmwareAndDownloaderInvalidDeviceCodeException;
        private string _cLIQAPIException_CLIQAPIFirmwareDateAndTimeValuesNotValidException;
        private string _cLIQAPIException_CLIQAPIFirmwareAuthenticationVerifyAuthDataException;
        private string _cLIQAPIException_CLIQAPIFirmwareAuthenticationRequestAuthDataException;
        private string _cLIQAPIException_CLIQAPIFirmwareAuthenticationAuthenticatePINException;
        private string _cLIQAPIException_CLIQAPIFirmwareAuthenticationRequestRandomNumberException;
        /// <summary>
        /// Seven Encryption fields, then four DatabaseTables fields and six DatabaseInfoGeneration
        /// fields.
        /// </summary>
        private string _cLIQAPIException_CLIQAPIEncryptionMACNotValidException;
        private string _cLIQAPIException_CLIQAPIEncryptionMACEmptyException;
        private string _cLIQAPIException_CLIQAPIEncryptionDecryptException;
        private string _cLIQAPIException_CLIQAPIEncryptionEncryptException;
        private string _cLIQAPIException_CLIQAPIEncryptionModeNotValidException;
        private string _cLIQAPIException_CLIQAPIEncryptionMethodNotValidException;
        private string _cLIQAPIException_CLIQAPIEncryptionInvalidEncryptionKeyLengthException;
        private string _cLIQAPIException_CLIQAPIDatabaseTablesDeleteTablesException;
        private string _cLIQAPIException_CLIQAPIDatabaseTablesDoNotExistException;
        private string _cLIQAPIException_CLIQAPIDatabaseTablesCreateTablesException;
        private string _cLIQAPIException_CLIQAPIDatabaseTablesTableTypeNotValidException;
        private string _cLIQAPIException_CLIQAPIDatabaseInfoGenerationMasterAAKeyNotProgrammedException;
        private string _cLIQAPIException_CLIQAPIDatabaseInfoGenerationASICVersionNotCompatibleWithDatabaseTypeProcessException;
        private string _cLIQAPIException_CLIQAPIDatabaseInfoGenerationNotGeneratedException;
        private string _cLIQAPIException_CLIQAPIDatabaseInfoGenerationDatabaseIsNotEmptyException;
        private string _cLIQAPIException_CLIQAPIDatabaseInfoGenerationNotInDatabaseInitializationProcessException;
        private string _cLIQAPIException_CLIQAPIDatabaseInfoGenerationAlreadyInDatabaseInitializationProcessException;
        /// <summary>
        /// Five ComPort fields, then seven CLIQ fields. CLIQFCodeNotValid here is distinct from
        /// _cLIQException_CLIQFCodeNotValidException near the top.
        /// </summary>
        private string _cLIQAPIException_CLIQAPIComPortNotOpenedException;
        private string _cLIQAPIException_CLIQAPIComPortCannotBeClosedException;
        private string _cLIQAPIException_CLIQAPIComPortNotValidException;
        private string _cLIQAPIException_CLIQAPIComPortSettingsNotValidException;
        private string _cLIQAPIException_CLIQAPIComPortNotAuthorizedOrAlreadyOpenedException;
        private string _cLIQAPIException_CLIQAPICLIQASICVersionNotValidException;
        private string _cLIQAPIException_CLIQAPICLIQProgrammingModeNotValidException;
        private string _cLIQAPIException_CLIQAPICLIQMKSLengthNotValidException;
        private string _cLIQAPIException_CLIQAPICLIQSystemTypeNotValidException;
        private string _cLIQAPIException_CLIQAPICLIQSoftwareTypeNotValidException;
        private string _cLIQAPIException_CLIQAPICLIQAACodeNotValidException;
        private string _cLIQAPIException_CLIQAPICLIQFCodeNotValidException;
        private string _cLIQAPIException_CLIQAPIAuthenticationVerificationAuthenticationDataException;
        private string _cLIQAPIException_CLIQAPIAuthenticationPINLengthNotValidException;
        private string _cLIQAPIException_CLIQAPIAuthenticationRequestAuthenticationDataException;
        private string _cLIQAPIException_CLIQAPIACKElementNotPresentException;

        /// <summary>
        /// Two standalone base names. No field carries _unknownException_ or _webException_ as a
        /// prefix.
        /// </summary>
        private string _unknownException;
        private string _webException;
        /// <summary>
        /// From here to the end, fields of different prefixes are interleaved rather than grouped.
        /// To find every member of a family, search the whole list by prefix.
        /// </summary>
        private string _cLIQPreparationCustomBaseException_CLIQPreparationCannotGetDownloaderFirmwaresToUseException;
        private string _cLIQPreparationCustomBaseException_OnlineSecureServerCLIQPreparationDownloaderNotDefinedException;
        private string _cLIQPreparationCustomBaseException_OnlineSecureServerCLIQPreparationFirmwareNotDefinedException;
        private string _customizationException_ConfigurationDataCLIQPreparationSettingsNotUpdatedException;
        /// <summary>
        /// The CKey, Cylinder, ElectronicKey and KeyGroup AlreadyExported fields in this stretch
        /// each have an AlreadyProgrammed counterpart near the end of the list. The two sets are
        /// independent fields.
        /// </summary>
        private string _entityException_OnlyNormalCKeysCanBeDeletedException;
        private string _entityException_CKeyHasBeenAlreadyExportedException;
        private string _entityException_CylinderHasBeenAlreadyExportedException;
        private string _entityException_DownloadersNotUpdatedIsAssignedForCLIQPreparationException;
        private string _entityException_FirmwareNotUpdatedIsAssignedForCLIQPreparationException;
        private string _entityException_ElectronicKeyKeyHasBeenAlreadyExportedException;
        private string _onlineException_OnlineValidationCLIQPreparationSettingsIDFieldException;
        private string _entityException_KeyGroupHasBeenAlreadyExportedException;
        private string _entityException_KeyGroupHasElectronicKeysAlreadyExportedException;
        private string _onlineException_OnlineValidationUserContactInformationItemErrorEmailException;
        private string _onlineException_OnlineValidationCylindersIsProduced;
        private string _onlineException_OnlineValidationTokenMustBeTheMasterAAKeyException;
        private string _onlineException_OnlineValidationAAKeysAAKeyNotValidException;
        private string _entityException_AAKeyOnlyNormalAAKeysCanBeDeletedException;
        /// <summary>
        /// Three RKey entity fields. RKey validation fields, and
        /// _entityException_RKeyNotPossibleToRegisterInDSC, are declared further down.
        /// </summary>
        private string _entityException_RKeyNotCreatedException;
        private string _entityException_RKeyNotFoundException;
        private string _entityException_RKeyNotDeletedException;
        private string _onlineException_OnlineSecureServerSystemsCYMENEXAlreadyExistsException;
        private string _onlineException_OnlineValidationTokenMustBeAAKeyException;
        private string _onlineException_OnlineValidationRKeysRKeyNotValidException;
        private string _onlineException_OnlineValidationSystemsCYMENEXNotValidException;
        private string _onlineException_OnlineValidationSystemsInstallationDoesNotAllowToAutogenerateCYMENEXException;
        private string _onlineException_OnlineValidationSystemsInstallationDoesNotAllowToUseIDCardsToExtractCYMENEXException;
        private string _onlineException_OnlineValidationSystemsIDInstallationForNewSystemNotAllowedException;
        /// <summary>
        /// Three SystemKeysManager fields, for deleting an AA key, deleting an R key and
        /// SystemKeyNotFound. They extend the two SystemKeysManager fields in the main
        /// _cLIQAPIException_ run.
        /// </summary>
        private string _cLIQAPIException_CLIQAPISystemKeysManagerDeleteAAKeyException;
        private string _cLIQAPIException_CLIQAPISystemKeysManagerDeleteRKeyException;
        private string _cLIQAPIException_CLIQAPISystemKeysManagerSystemKeyNotFoundException;
        private string _entityException_KeyTypeNotValidException;
        private string _onlineException_OnlineValidationSystemsSecureCardNotDefinedButNeededException;
        private string _onlineException_OnlineValidationSystemsIDCardNotValidException;
        private string _onlineException_OnlineSecureServerSystemsIDCardNotExistingException;
        private string _entityException_FirmwareNotUpdatedIsAssignedForPreSelectedException;
        private string _entityException_DownloadersNotUpdatedIsAssignedForPreSelectedException;
        private string _customizationException_InstallationRightsLogicCannotDisableShowSystemListToLocksmithsForFactoryInstallationException;
        private string _othersBaseException_ServerIsInMaintenanceModeException;
        /// <summary>
        /// The name has a second underscore followed by a longer suffix. The matching Systems field
        /// two lines down is built the same way. A search on the prefix plus a short suffix still
        /// finds both.
        /// </summary>
        private string _onlineException_OnlineValidationSystemCYMENEXGeneratorPrefixCannotContainNonAlphanumericCharactersException_ThereAreSomeCharactersNotAllowedInThePrefix;
        /// <summary>
        /// _enterTheCorrectWords2 and _enterTheCorrectWords, declared further down, carry no
        /// exception-family prefix. They are two separate fields.
        /// </summary>
        private string _enterTheCorrectWords2;
        private string _onlineException_OnlineValidationSystemsPrefixCannotContainNonAlphanumericCharactersException_ThereAreSomeCharactersNotAllowedInThePrefix;
        private string _entityException_ElectronicProductsShutDownTimeOutNotMultipleException;
        private string _entityException_CylinderProgrammingValueSideIsNotValid;
        private string _entityException_RKeyNotPossibleToRegisterInDSC;
        private string _entityException_AAKeyNotPossibleToRegisterInDSC;
        private string _dCSBaseException_DCSCertificateNotFound;
        /// <summary>
        /// The UserSetupOptions and ConfigurationData additions to the _customizationException_
        /// family. None of these five names ends in Exception.
        /// </summary>
        private string _customizationException_UserSetupOptionsErrorWhileEncodingSetupOptions;
        private string _customizationException_ConfigurationDataAErrorOccurredWhileUpdatingTheBackupAutomaticSettings;
        private string _customizationException_ConfigurationDataDSCConfigurationNotValid;
        private string _customizationException_ConfigurationDataDSCSettingsNotFound;
        private string _customizationException_ConfigurationDataCannotBeFound;
        private string _countersBaseException_SystemCountersNotPossibleToCreate;
        private string _certificateException_CertificateExpired;
        private string _certificateException_CertificateNotValid;
        /// <summary>
        /// Nine entity fields covering Downloader, ElectronicProduct and Firmware assignment, plus
        /// binary data restore. The Downloader fields use both the plural and the singular form.
        /// </summary>
        private string _entityException_DownloadersAssignedToAnElectronicProduct;
        private string _entityException_DownloaderAssignedForCLIQPreparation;
        private string _entityException_DownloadersAssignedToPreSelectedElectronicProduct;
        private string _entityException_DownloadersCouldNotBePossibleToRestoreTheDownloaderBinaryData;
        private string _entityException_ElectronicProductAssignedToAnElement;
        private string _entityException_FirmwareAssignedToAnElectronicProduct;
        private string _entityException_FirmwareAssignedForCLIQPreparation;
        private string _entityException_FirmwareAssignedToAPreSelectedElectronicProduct;
        private string _entityException_FirmwareNotPossibleToRestoreTheBinaryData;
        /// <summary>
        /// Nine KeyAccesses fields, none with an Exception ending. Together with the three in the
        /// main entity run and one more near the end, there are thirteen KeyAccesses fields.
        /// </summary>
        private string _entityException_KeyAccessesIsNotPossibleToRetrieveTheKeyAccesses;
        private string _entityException_KeyAccessesLockchartSideIsNotValid;
        private string _entityException_KeyAccessesLockchartPaintModeIsNotValid;
        private string _entityException_KeyAccessesErrorWhileCreating;
        private string _entityException_KeyAccessesNotFound;
        private string _entityException_KeyAccessesRangeNotCreated;
        private string _entityException_KeyAccessesElectronicProductIsLocked;
        private string _entityException_KeyAccessesCylinderHasBeenAlreadyProgrammed;
        private string _entityException_KeyAccessesErrorWhileUpdating;
        private string _entityException_SystemCouldNotBeOpened;
        private string _entityException_SystemErrorWhileClosing;
        private string _entityException_SystemCYMENEXGeneratorHasReachedTheLimitOfSystemsToCreate;
        private string _entityException_UserMainMailAddressCannotBeFound;
        /// <summary>
        /// Five publishing fields, then four backups fields. No base field named
        /// _publishingException or _backupsException exists in this list.
        /// </summary>
        private string _publishingException_TheSystemHaveNotBeenPublished;
        private string _publishingException_PublishingRequestStatusNotValid;
        private string _publishingException_PublishingRequestAlreadyExists;
        private string _publishingException_AKeyAndACylinderProgrammedIsNeeded;
        private string _publishingException_CylindersAccessesByDynamicKeysAreNotProgrammed;
        private string _backupsException_StatusNotValid;
        private string _backupsException_TypeNotValid;
        private string _backupsException_TheRequestHasNotBeenSuccessfullyCreated;
        private string _backupsException_TheRestoreInformationWasNotFound;
        /// <summary>
        /// Twenty-one _onlineException_Programming fields. The ItWasPreparedToBeACKey and
        /// ItWasPreparedToBeAKey names differ by one letter, so pick by exact name. Four more
        /// Programming fields, covering the downloader-only revive, RemotePD identity and BLE
        /// settings, are declared near the end.
        /// </summary>
        private string _onlineException_ProgrammingTheInsertedElementIsNotAnASIC2Element;
        private string _onlineException_ProgrammingTheElementIsPreparedForACLIQExpress;
        private string _onlineException_ProgrammingThereIsNotAPreSelectedElectronicProduct;
        private string _onlineException_ProgrammingTheIdentityReadIsNotTheExpected;
        private string _onlineException_ProgrammingTheIDPartOfCLIQIdentityCouldNotBeGenerated;
        private string _onlineException_ProgrammingMarkingCannotBeSaved;
        private string _onlineException_ProgrammingElectronicProductAssignedCannotBeSaved;
        private string _onlineException_ProgrammingTheProgrammingInformationCannotBeSaved;
        private string _onlineException_ProgrammingTheTraceabilityInformationCannotBeSaved;
        private string _onlineException_ProgrammingMarkingAlreadyExists;
        private string _onlineException_ProgrammingErrorGeneratingTheNextRKeyGroup;
        private string _onlineException_ProgrammingErrorSettingTheInstallationRKeyGroup;
        private string _onlineException_ProgrammingTheKeyGroupCLIQIdentityCouldNotBeGenerated;
        private string _onlineException_ProgrammingTheElementIsNotPrepared;
        private string _onlineException_ProgrammingTheCylinderCLIQIdentityGroupCouldNotBeGenerated;
        private string _onlineException_ProgrammingErrorGeneratingTheLOALofDynamicKey;
        private string _onlineException_ProgrammingErrorGeneratingTheLOAKOfCylinder;
        private string _onlineException_ProgrammingTheDaylightSavingTimeCouldNotBeSaved;
        private string _onlineException_ProgrammingNotPossibleToReadTheSerialNumber;
        private string _onlineException_ProgrammingItWasPreparedToBeACKey;
        private string _onlineException_ProgrammingItWasPreparedToBeAKey;
        /// <summary>
        /// Nine backup storage fields. One of them, FileCannotBeStored, lacks the BackupStorage
        /// suffix start. BackupStorageConfigurationFileCannotBeLoaded, the storage client field and
        /// BackupStorageCompleteFileListCannotBeRead are declared further down.
        /// </summary>
        private string _onlineException_BackupStorageFileNotFound;
        private string _onlineException_BackupStorageLocationIsNotValid;
        private string _onlineException_BackupStorageInformationNotValid;
        private string _onlineException_BackupStorageFilenameAlreadyExists;
        private string _onlineException_FileCannotBeStored;
        private string _onlineException_BackupStorageTheFilenameIsNotValid;
        private string _onlineException_BackupStorageFileCannotBeRead;
        private string _onlineException_BackupStorageFileIsNotCorrect;
        private string _onlineException_BackupStorageFileCannotBeDeleted;
        private string _onlineException_PINCodeAuthenticationErrorWhileAuthenticating;
        private string _onlineException_OnlineValidationGeneralRangeIsNotValid;
        private string _onlineException_OnlineValidationGeneralEndDateTimeBiggerThanStartDateTime;
        private string _onlineException_OnlineValidationDataTypesNotValidTimeValue;
        /// <summary>
        /// The AAKeys and RKeys fields each have three endings. Both sets include a deleted-mark
        /// field and an already-programmed field, but the third AAKeys field is about being a
        /// normal AA key while the RKeys one names a CLIQ express key.
        /// </summary>
        private string _onlineException_OnlineValidationAAKeysMarkedAsDeleted;
        private string _onlineException_OnlineValidationAAKeysItIsNotANormalAAKey;
        private string _onlineException_OnlineValidationAAKeysItIsAlreadyProgrammed;
        private string _onlineException_OnlineValidationRKeysItIsANormalCLIQExpressKey;
        private string _onlineException_OnlineValidationRKeysItIsMarkedAsDeleted;
        private string _onlineException_OnlineValidationRKeysItIsAlreadyProgrammed;
        private string _onlineException_OnlineValidationUserKeyAssigned;
        /// <summary>
        /// Seven Systems validation fields: three for deletion because of other conditions, one for
        /// systems that belong to this installation, and three for opening while a backup,
        /// publishing request or restore is in progress.
        /// </summary>
        private string _onlineException_OnlineValidationSystemsNotPossibleToDeleteSystemsThatBelongToThisInstallation;
        private string _onlineException_OnlineValidationSystemsNotPossibleToDeleteBecauseIsPublished;
        private string _onlineException_OnlineValidationSystemsNotPossibleToDeleteBecauseAreUsersWorking;
        private string _onlineException_OnlineValidationSystemsNotPossibleToDeleteBecauseThereIsAPublishingRequest;
        private string _onlineException_OnlineValidationSystemsNotPossibleToOpenBecauseABackupIsCurrentlyBeingDone;
        private string _onlineException_OnlineValidationSystemsNotPossibleToOpenBecauseThereIsARequestToBePublished;
        private string _onlineException_OnlineValidationSystemsNotPossibleToOpenBecauseARestoreIsBeingDone;
        private string _onlineException_OnlineValidationCustomersCustomerNotValidForThisInstallation;
        private string _onlineException_OnlineValidationCustomersEmailNotValid;
        private string _onlineException_OnlineValidationComputerSetupOptionsIDFieldNotValidForEditingTheUserSetupOptions;
        private string _onlineException_AutomaticBackupSettingsIDFiledNotValid;
        private string _onlineException_OnlineValidationElectronicProductsExternalMemoryValueNotValid;
        private string _onlineException_OnlineValidationCylindersItIsAlreadyProgrammed;
        private string _onlineException_OnlineValidationGeneralCLIQGoElectronicKeyItIsAlreadyProgrammed;
        private string _onlineException_OnlineValidationCLIQPreparationMarkingIsTooLong;
        private string _onlineException_OnlineValidationAuditEventsAuditEventTypeNotValid;
        private string _onlineException_OnlineValidationSystemsUserCannotBePublishSystemsOfThisInstallation;
        private string _onlineException_OnlineValidationPublishRequestIDNotValid;
        /// <summary>
        /// Eight backup validation fields. The three RestoreBackups fields repeat three of the
        /// Backups endings as separate fields.
        /// _onlineException_ValidationRestoreBackupsSystemRequestExists and the
        /// ValidationRestoreUserCannotRequest field further down omit Online from their suffix.
        /// </summary>
        private string _onlineException_OnlineValidationBackupsUserCannotRequestSystemBackupBecaseWorkingWithASystem;
        private string _onlineException_OnlineValidationBackupsSystemStillOpenedBySomeUsers;
        private string _onlineException_OnlineValidationBackupsSystemBeingBackedUpAtThisMoment;
        private string _onlineException_OnlineValidationBackupsSystemBeingRequestedToBePublished;
        private string _onlineException_OnlineValidationBackupRequestIDNotValid;
        private string _onlineException_OnlineValidationRestoreBackupsSystemBeingRequestedToBePublished;
        private string _onlineException_OnlineValidationRestoreBackupsSystemStillOpenedBySomeUsers;
        private string _onlineException_OnlineValidationRestoreBackupsSystemBeingBackedUpAtThisMoment;
        /// <summary>
        /// Five Wipe fields. _cLIQAPIException_CLIQAPIMaintenanceWipeElementException and
        /// _cLIQAPIException_RemotePD_WipeException are separate fields in other families.
        /// </summary>
        private string _onlineException_WipeElementTypeNotValid;
        private string _onlineException_WipeElementError;
        private string _onlineException_WipeElementProgrammingModeNotSupported;
        private string _onlineException_WipeElementCYMENEXNotFoundInDatabase;
        private string _onlineException_WipeAAKeysFromMasterGroupCannotBeWiped;
        private string _onlineException_OnlineSecureServerBinariesBinaryNotFound;
        private string _onlineException_OnlineSecureServerBinariesBinaryNotDeleted;
        private string _onlineException_OnlineSecureServerCLIQPreparationSerialNoDoesNotExistsInDatabaseException;
        private string _onlineException_OnlineSecureServerCLIQPreparationSerialNoCannotBeDeletedException;
        private string _onlineException_OnlineSecureServerCLIQPreparationErrorUpdatingFirmware;
        private string _onlineException_OnlineSecureServerSystemsCYMENEXDoesNotExistException;
        private string _onlineException_OnlineSecureServerSystemsPINCodeNotValidException;
        private string _onlineException_OnlineSecureServerSystemsMaxPINCodeTriesReachedException;
        /// <summary>
        /// The PublishingRequests and BackupRequests fields each have NotCreated, NotDeleted and
        /// NotFound endings. Only some of the six names end in Exception.
        /// </summary>
        private string _onlineException_OnlineSecureServerPublishingRequestsRequestNotCreated;
        private string _onlineException_OnlineSecureServerPublishingRequestsRequestNotDeletedException;
        private string _onlineException_OnlineSecureServerPublishingRequestsRequestNotFoundException;
        private string _onlineException_OnlineSecureServerBackupRequestsRequestNotCreatedException;
        private string _onlineException_OnlineSecureServerBackupRequestsRequestNotDeleted;
        private string _onlineException_OnlineSecureServerBackupRequestsRequestNotFound;
        private string _onlineException_OnlineExternalSecurityProviderDecrypt;
        private string _onlineException_OnlineExternalSecurityProviderEncrypt;
        private string _onlineException_OnlineExternalSecurityProviderUnknown;
        private string _transceiverReaderException_TransceiverReaderKeyAccessesException;
        private string _transceiverReaderException_TransceiverReaderBackupInformationException;
        private string _transceiverReaderException_TransceiverReaderBackupRequestException;
        private string _userAuthenticationException_UserAuthenticatedModeNotValid;
        /// <summary>
        /// The _cLIQAPIException_ family resumes here with ACK, encryption key information,
        /// firmware diagnostics and encryption, and the AESDatabase General field. Then come the
        /// manager additions, token key, ID card and serial number fields.
        /// </summary>
        private string _cLIQAPIException_CLIQAPIACKUnknownCommandCodeException;
        private string _cLIQAPIException_CLIQAPIEncryptionKeyInformationNotFoundException;
        private string _cLIQAPIException_CLIQAPIEncryptionKeyInformationNotCreatedException;
        private string _cLIQAPIException_CLIQAPIFirmwareDiagnosticsReadHardwareConfigurationDataException;
        private string _cLIQAPIException_CLIQAPIFirmwareDiagnosticsReadActiveDownloaderFirmwareInformation;
        private string _cLIQAPIException_CLIQAPIFirmwareEncryptionEncryptFwOrDldException;
        private string _cLIQAPIException_CLIQAPIFirmwareEncryptionFwDldInvalidException;
        private string _cLIQAPIException_CLIQAPIFirmwareEncryptionFwDldVersionWrongException;
        private string _cLIQAPIException_CLIQAPIGeneralFunctionOnlyForAESDatabaseException;
        private string _cLIQAPIException_CLIQAPISystemsManagerDeleteSystemException;
        private string _cLIQAPIException_CLIQAPISystemsManagerTransferSystemException;
        private string _cLIQAPIException_CLIQAPISystemKeysManagerCheckExistsSystemKeyException;
        private string _cLIQAPIException_CLIQAPIGroupsManagerGroupNotFoundException;
        private string _cLIQAPIException_CLIQAPITokenKeyNotFoundException;
        private string _cLIQAPIException_CLIQAPIIDCardsCannotLinkSystemWithIDCardException;
        private string _cLIQAPIException_CLIQAPIIDCardsCannotCreateLinkSystemWithIDCardException;
        private string _cLIQAPIException_CLIQAPIIDCardsIDCardAlreadyExistsException;
        private string _cLIQAPIException_CLIQAPIIDCardsCYMENEXAlreadyExistsException;
        private string _cLIQAPIException_CLIQAPIIDCardsIDCardStatusNotValidException;
        private string _cLIQAPIException_CLIQAPIIDCardsIDCardInformationNotFoundException;
        private string _cLIQAPIException_CLIQAPIIDCardsIGenerateNewINCodesBatchException;
        private string _cLIQAPIException_CLIQAPSerialNoEncryptionKeysNotFoundException;
        /// <summary>
        /// The export fields run parallel for Manager and Backup targets. Each side has a top-level
        /// field, SystemInformation, Groups and SystemKeys fields, and NotPossibleToGet fields for
        /// groups and system keys. Two Manager-side fields have no Backup counterpart. The
        /// RemotePDs NotPossibleToGet pair for both targets is declared further down.
        /// </summary>
        private string _cLIQAPIException_CLIQAPIExportHeaderException;
        private string _cLIQAPIException_CLIQAPIExportNotPossibleToGetTheSystemKeysToExportToManagerException;
        private string _cLIQAPIException_CLIQAPIExportNotPossibleToGetTheGroupsToExportToManagerException;
        private string _cLIQAPIException_CLIQAPIExportLessThan2MasterCKeysToExportToManagerException;
        private string _cLIQAPIException_CLIQAPIExportToManagerException;
        private string _cLIQAPIException_CLIQAPIExportSystemKeysCannotBeExportedToManagerException;
        private string _cLIQAPIException_CLIQAPIExportGroupsCannotBeExportedToManagerException;
        private string _cLIQAPIException_CLIQAPIExportSystemInformationCannotBeExportedToManagerException;
        private string _cLIQAPIException_CLIQAPIExportFileEncryptionInformationCannotBeExportedToManagerException;
        private string _cLIQAPIException_CLIQAPIExportToBackupException;
        private string _cLIQAPIException_CLIQAPIExportSystemInformationCannotBeExportedToBackupException;
        private string _cLIQAPIException_CLIQAPIExportNotPossibleToGetTheGroupsToExportToBackupException;
        private string _cLIQAPIException_CLIQAPIExportGroupsCannotBeExportedToBackupException;
        private string _cLIQAPIException_CLIQAPIExportNotPossibleToGetTheSystemKeysToExportToBackupException;
        private string _cLIQAPIException_CLIQAPIExportSystemKeysCannotBeExportedToBackupException;
        /// <summary>
        /// Seven AAKeys ReplacementProcess fields, and one more with a
        /// TokenKeyIsNotTheReplacementKey ending further down. The PaperKeys fields below reuse
        /// five of these OTP endings and the SessionContextDataStateNotValid ending as separate
        /// fields. Each process also has its own session time-expired field.
        /// </summary>
        private string _onlineException_OnlineValidationAAKeysReplacementProcessOTPEmptyOrNullException;
        private string _onlineException_OnlineValidationAAKeysReplacementProcessOTPCharactersNotValidException;
        private string _onlineException_OnlineValidationAAKeysReplacementProcessOTPLenghtNotValidException;
        private string _onlineException_OnlineValidationAAKeysReplacementProcessCurrentMasterNotAssignedToThisUserException;
        private string _onlineException_OnlineValidationAAKeysReplacementProcessSessionContextDataStateNotValidException;
        private string _onlineException_OnlineValidationAAKeysReplacementProcessOTPDoesNotMatchException;
        private string _onlineException_OnlineValidationAAKeysReplacementProcessOTPMaxAttempsReachedException;
        private string _onlineException_OnlineValidationInstallationIsNotTheFactoryInstallationException;
        private string _onlineException_OneTimePasswordCannotBeGeneratedException;
        private string _onlineException_OnlineSessionMasterAAKeyReplacementTimeExpiredException;
        private string _onlineException_OnlineValidationAAKeysReplacementProcessTokenKeyIsNotTheReplacementKeyException;
        private string _onlineException_BackupStorageConfigurationFileCannotBeLoaded;
        private string _onlineException_BackupStorageAmazonS3ClientCannotBeCreated;
        private string _onlineException_OnlineValidationTokenAccessCodeNotValidForStartUsingPaperKeysException;
        private string _onlineException_OnlineSessionPaperKeysTimeExpiredException;
        private string _onlineException_OnlineValidationPaperKeysSessionContextDataStateNotValidException;
        private string _onlineException_OnlineValidationPaperKeysOTPMaxAttempsReachedException;
        private string _onlineException_OnlineValidationPaperKeysOTPDoesNotMatchException;
        private string _onlineException_OnlineValidationPaperKeysOTPEmptyOrNullException;
        private string _onlineException_OnlineValidationPaperKeysOTPCharactersNotValidException;
        private string _onlineException_OnlineValidationPaperKeysOTPLenghtNotValidException;
        private string _cLIQAPIException_CLIQAPIPaperKeysNotValidException;
        /// <summary>
        /// Seven import fields that parallel the export-to-backup fields: a top-level field, two
        /// header fields, SystemInformation, Groups, SystemKeys, and a CryptoKeys generation field.
        /// </summary>
        private string _cLIQAPIException_CLIQAPIImportFromBackupException;
        private string _cLIQAPIException_CLIQAPIImportHeaderException;
        private string _cLIQAPIException_CLIQAPIImportHeaderSaysItIsNotBackupFileException;
        private string _cLIQAPIException_CLIQAPIImportSystemInformationCannotBeImportedFromBackupException;
        private string _cLIQAPIException_CLIQAPIImportGroupsCannotBeImportedFromBackupException;
        private string _cLIQAPIException_CLIQAPIImportSystemKeysCannotBeImportedFromBackupException;
        private string _cLIQAPIException_CLIQAPIImportCryptoKeysCannotBeGeneratedWhenRestoringBackupException;
        /// <summary>
        /// Six CustomTask fields, three of them for rebuilding the backup list. The transceiver
        /// reader field that follows has its own CustomTask suffix under the
        /// _transceiverReaderException_ prefix.
        /// </summary>
        private string _onlineException_CustomTaskTypeNotValidException;
        private string _onlineException_CustomTaskRebuildBackupListStateNotValidException;
        private string _onlineException_CustomTaskRebuildBackupListAlreadyInProgressException;
        private string _onlineException_CustomTaskRebuildBackupListCustomTaskCannotBeCreatedException;
        private string _onlineException_CustomTaskCannotBeFoundException;
        private string _onlineException_CustomTaskDataNotValidException;
        private string _transceiverReaderException_TransceiverReaderCustomTaskException;
        private string _onlineException_BackupStorageCompleteFileListCannotBeRead;
        private string _onlineException_ValidationRestoreBackupsSystemRequestExists;
        private string _enterTheCorrectWords;
        /// <summary>
        /// Five RemotePDs validation fields. One spells the word REmotePDs, so a case-sensitive
        /// search for RemotePDs misses it. Two more RemotePDs validation fields are declared after
        /// the RemotePD API fields.
        /// </summary>
        private string _onlineException_OnlineValidationREmotePDsIDRemotePDNotValidException;
        private string _onlineException_OnlineValidationRemotePDsIDFieldNotValidException;
        private string _onlineException_OnlineValidationRemotePDsIsAlreadyProgrammedException;
        private string _onlineException_OnlineValidationRemotePDsRemotePDsCanOnlyExistInCWMSystemsException;
        private string _onlineException_OnlineValidationRemotePDsAPITooOldException;

        /// <summary>
        /// The RemotePD API fields mix two forms: names with a second underscore after
        /// _cLIQAPIException_RemotePD, and names starting CLIQAPIRemotePDsManager. A search for one
        /// form does not find the other.
        /// </summary>
        private string _cLIQAPIException_RemotePD_GetPIDException;
        private string _cLIQAPIException_RemotePD_GetVersionException;
        private string _cLIQAPIException_RemotePD_WipeException;
        private string _cLIQAPIException_CLIQAPIRemotePDsManagerCheckExistsRemotePDException;
        private string _cLIQAPIException_CLIQAPIRemotePDsManagerCreateRemotePDException;
        private string _cLIQAPIException_RemotePD_DownloadFirmwareException;
        private string _cLIQAPIException_RemotePD_DownloadBootloaderException;
        private string _cLIQAPIException_RemotePD_ProgramRemotePDWithConfigFileException;

        private string _cLIQAPIException_RemotePD_GetMACAddressException;
        private string _cLIQAPIException_RemotePD_GetSerialNumberException;
        private string _cLIQAPIException_RemotePD_GetBootloaderVersionException;

        private string _cLIQAPIException_CLIQAPIExportNotPossibleToGetTheRemotePDsToExportToManagerException;
        private string _cLIQAPIException_CLIQAPIExportNotPossibleToGetTheRemotePDsToExportToBackupException;
        private string _onlineException_ValidationRestoreUserCannotRequestSystemRestoreBecaseWorkingWithASystem;
        private string _cLIQAPIException_CLIQAPISerialNoMACAddressEncryptionKeysNotFoundException;
        private string _onlineException_OnlineSecureServerCLIQPreparationSerialNoMACAddressMarkingCannotBeUpdatedException;
        private string _onlineException_OnlineValidationRemotePDsRemotePDIsNotPreparedException;
        private string _onlineException_OnlineValidationRemotePDsRemotePDIsNotFoundInEncryptionKeysMappingException;
        /// <summary>
        /// Two Concurrency fields that extend the _uIModelBaseException_ family declared earlier.
        /// </summary>
        private string _uIModelBaseException_ConcurrencyListException;
        private string _uIModelBaseException_ConcurrencyLockChartException;
        /// <summary>
        /// Twelve Bootloader entity fields. NotDeletedIsAssigned and NotUpdatedIsAssigned each come
        /// in plain, ForPreSelected and ForCLIQPreparation variants. Downloaders and Firmwares have
        /// the NotUpdated variants but no NotDeleted ones. The first field uses the singular
        /// Bootloader and the rest the plural.
        /// </summary>
        private string _entityException_BootloaderNotFoundException;
        private string _entityException_BootloadersNotCreatedException;
        private string _entityException_BootloadersNotDeletedException;
        private string _entityException_BootloadersNotDeletedIsAssignedException;
        private string _entityException_BootloadersNotDeletedIsAssignedForPreSelectedException;
        private string _entityException_BootloadersNotDeletedIsAssignedForCLIQPreparationException;
        private string _entityException_BootloadersBinaryDataNotCreatedException;
        private string _entityException_BootloadersBinaryCannotBeRestoredIntoTheSecureServerException;
        private string _entityException_BootloadersNotUpdatedIsAssignedException;
        private string _entityException_BootloadersNotUpdatedIsAssignedForPreSelectedException;
        private string _entityException_BootloadersNotUpdatedIsAssignedForCLIQPreparationException;
        private string _entityException_BootloadersNotUpdatedException;
        /// <summary>
        /// Five RemotePD entity fields. The AlreadyExported one here pairs with an
        /// AlreadyProgrammed field a few lines below.
        /// </summary>
        private string _entityException_RemotePDNotFoundException;
        private string _entityException_RemotePDNotCreatedException;
        private string _entityException_RemotePDHasBeenAlreadyExportedException;
        private string _entityException_RemotePDNotDeletedException;
        private string _entityException_RemotePDNotUpdatedException;
        private string _onlineException_ProgrammingReviveOnlyDownloaderWillBeFirmwareDowngradeException;
        private string _onlineException_ProgrammingErrorGeneratingRemotePDCLIQIdentityException;
        private string _entityException_ElectronicProductNotExportedException;
        private string _entityException_ElectronicProductNotImportedException;
        private string _onlineExcpetion_OnlineValidationElectronicProductsExportOptionsNotValidException;
        private string _onlineException_ProgrammingErrorSettingBLEException;
        private string _onlineException_ProgrammingErrorSettingBLEToNormalKeyException;
        /// <summary>
        /// Five AlreadyProgrammed fields, for ElectronicKey, RemotePD, CKey, Cylinder and KeyGroup,
        /// matching the five AlreadyExported fields declared earlier. Each is independent.
        /// </summary>
        private string _entityException_ElectronicKeyKeyHasBeenAlreadyProgrammedException;
        private string _entityException_RemotePDHasBeenAlreadyProgrammedException;
        private string _entityException_CKeyHasBeenAlreadyProgrammedException;
        private string _entityException_CylinderHasBeenAlreadyProgrammedException;
        private string _entityException_KeyGroupHasElectronicKeysAlreadyProgrammedException;

        /// <summary>
        /// Three SearchMarkings fields. The two SearchCustomer fields further down reuse the
        /// FilterLengthNotValid and FilterContainsNotValidCharacters endings as separate fields.
        /// </summary>
        private string _entityException_SearchMarkingsElementTypeNotValidException;
        private string _entityException_SearchMarkingsFilterLengthNotValidException;
        private string _entityException_SearchMarkingsFilterContainsNotValidCharactersException;
        private string _othersBaseException_ExportSIQFileException;
        private string _entityException_KeyAccessesGiveRemoveFullAccessIsNotAllowed;
        /// <summary>
        /// The only field in this stretch with neither a family prefix nor an Exception ending. It
        /// is separate from the KeyAccesses full-access field just above.
        /// </summary>
        private string _fullAccessesNotAllowedInExtensionForDynamicKeys;
        private string _entityException_SearchCustomerFilterLengthNotValidException;
        private string _entityException_SearchCustomerFilterContainsNotValidCharactersException;
        /// <summary>
        /// Two more _onlineException_ fields close the list, one under OnlineSecureServerSystems
        /// and one under OnlineValidationSystems. Both are separate from the earlier fields with
        /// those suffix starts.
        /// </summary>
        private string _onlineException_OnlineSecureServerSystemsIDCardVersionMismatchException;
        private string _onlineException_OnlineValidationSystemsSystemInUseException;
        #endregion
    }
}
