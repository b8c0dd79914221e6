using System.ComponentModel;

namespace Strings.SpecificStringGroups
{
    /// <summary>
    /// The texts of the fields declared in StringGroup_CustomExceptions.cs that no other piece
    /// gives a property; their wording is the exception name written out.
    /// </summary>
    public partial class StringGroup_CustomExceptions : StringGroupBase
    {
        [DefaultValue("An error related to the CLIQ occurred")]
        public string CLIQException
        {
            get { return _cLIQException; }
            set { _cLIQException = value; Changed("CLIQException"); }
        }

        [DefaultValue("CLIQAA options battery level not valid")]
        public string CLIQException_CLIQAAOptionsBatteryLevelNotValidException
        {
            get { return _cLIQException_CLIQAAOptionsBatteryLevelNotValidException; }
            set { _cLIQException_CLIQAAOptionsBatteryLevelNotValidException = value; Changed("CLIQException_CLIQAAOptionsBatteryLevelNotValidException"); }
        }

        [DefaultValue("CLIQ cylinder motor not valid")]
        public string CLIQException_CLIQCylinderMotorNotValidException
        {
            get { return _cLIQException_CLIQCylinderMotorNotValidException; }
            set { _cLIQException_CLIQCylinderMotorNotValidException = value; Changed("CLIQException_CLIQCylinderMotorNotValidException"); }
        }

        [DefaultValue("CLIQ encryption key not valid")]
        public string CLIQException_CLIQEncryptionKeyNotValidException
        {
            get { return _cLIQException_CLIQEncryptionKeyNotValidException; }
            set { _cLIQException_CLIQEncryptionKeyNotValidException = value; Changed("CLIQException_CLIQEncryptionKeyNotValidException"); }
        }

        [DefaultValue("CLIQF code not valid")]
        public string CLIQException_CLIQFCodeNotValidException
        {
            get { return _cLIQException_CLIQFCodeNotValidException; }
            set { _cLIQException_CLIQFCodeNotValidException = value; Changed("CLIQException_CLIQFCodeNotValidException"); }
        }

        [DefaultValue("CLIQ list size value not valid")]
        public string CLIQException_CLIQListSizeValueNotValidException
        {
            get { return _cLIQException_CLIQListSizeValueNotValidException; }
            set { _cLIQException_CLIQListSizeValueNotValidException = value; Changed("CLIQException_CLIQListSizeValueNotValidException"); }
        }

        [DefaultValue("CLIQ list sizes length not valid")]
        public string CLIQException_CLIQListSizesLengthNotValidException
        {
            get { return _cLIQException_CLIQListSizesLengthNotValidException; }
            set { _cLIQException_CLIQListSizesLengthNotValidException = value; Changed("CLIQException_CLIQListSizesLengthNotValidException"); }
        }

        [DefaultValue("CLIQ local PD language not valid")]
        public string CLIQException_CLIQLocalPDLanguageNotValidException
        {
            get { return _cLIQException_CLIQLocalPDLanguageNotValidException; }
            set { _cLIQException_CLIQLocalPDLanguageNotValidException = value; Changed("CLIQException_CLIQLocalPDLanguageNotValidException"); }
        }

        [DefaultValue("An error related to the CLIQ preparation occurred")]
        public string CLIQPreparationCustomBaseException
        {
            get { return _cLIQPreparationCustomBaseException; }
            set { _cLIQPreparationCustomBaseException = value; Changed("CLIQPreparationCustomBaseException"); }
        }

        [DefaultValue("CLIQ preparation custom element type not valid")]
        public string CLIQPreparationCustomBaseException_CLIQPreparationCustomElementTypeNotValidException
        {
            get { return _cLIQPreparationCustomBaseException_CLIQPreparationCustomElementTypeNotValidException; }
            set { _cLIQPreparationCustomBaseException_CLIQPreparationCustomElementTypeNotValidException = value; Changed("CLIQPreparationCustomBaseException_CLIQPreparationCustomElementTypeNotValidException"); }
        }

        [DefaultValue("CLIQ preparation custom marking already exists")]
        public string CLIQPreparationCustomBaseException_CLIQPreparationCustomMarkingAlreadyExistsException
        {
            get { return _cLIQPreparationCustomBaseException_CLIQPreparationCustomMarkingAlreadyExistsException; }
            set { _cLIQPreparationCustomBaseException_CLIQPreparationCustomMarkingAlreadyExistsException = value; Changed("CLIQPreparationCustomBaseException_CLIQPreparationCustomMarkingAlreadyExistsException"); }
        }

        [DefaultValue("An error related to the certificate occurred")]
        public string CertificateException
        {
            get { return _certificateException; }
            set { _certificateException = value; Changed("CertificateException"); }
        }

        [DefaultValue("Certificate client and server not authenticated")]
        public string CertificateException_CertificateClientAndServerNotAuthenticatedException
        {
            get { return _certificateException_CertificateClientAndServerNotAuthenticatedException; }
            set { _certificateException_CertificateClientAndServerNotAuthenticatedException = value; Changed("CertificateException_CertificateClientAndServerNotAuthenticatedException"); }
        }

        [DefaultValue("Certificate client certificate not found or not valid")]
        public string CertificateException_CertificateClientCertificateNotFoundOrNotValidException
        {
            get { return _certificateException_CertificateClientCertificateNotFoundOrNotValidException; }
            set { _certificateException_CertificateClientCertificateNotFoundOrNotValidException = value; Changed("CertificateException_CertificateClientCertificateNotFoundOrNotValidException"); }
        }

        [DefaultValue("Certificate ID not found")]
        public string CertificateException_CertificateIDNotFoundException
        {
            get { return _certificateException_CertificateIDNotFoundException; }
            set { _certificateException_CertificateIDNotFoundException = value; Changed("CertificateException_CertificateIDNotFoundException"); }
        }

        [DefaultValue("Certificate select valid DCS certificates")]
        public string CertificateException_CertificateSelectValidDCSCertificatesException
        {
            get { return _certificateException_CertificateSelectValidDCSCertificatesException; }
            set { _certificateException_CertificateSelectValidDCSCertificatesException = value; Changed("CertificateException_CertificateSelectValidDCSCertificatesException"); }
        }

        [DefaultValue("An error related to the client server firmware downloader occurred")]
        public string ClientServerFirmwareDownloaderException
        {
            get { return _clientServerFirmwareDownloaderException; }
            set { _clientServerFirmwareDownloaderException = value; Changed("ClientServerFirmwareDownloaderException"); }
        }

        [DefaultValue("Client server firmware downloader base")]
        public string ClientServerFirmwareDownloaderException_ClientServerFirmwareDownloaderBaseException
        {
            get { return _clientServerFirmwareDownloaderException_ClientServerFirmwareDownloaderBaseException; }
            set { _clientServerFirmwareDownloaderException_ClientServerFirmwareDownloaderBaseException = value; Changed("ClientServerFirmwareDownloaderException_ClientServerFirmwareDownloaderBaseException"); }
        }

        [DefaultValue("An error related to the counters occurred")]
        public string CountersBaseException
        {
            get { return _countersBaseException; }
            set { _countersBaseException = value; Changed("CountersBaseException"); }
        }

        [DefaultValue("Company counters get next AA key HWUID")]
        public string CountersBaseException_CompanyCountersGetNextAAKeyHWUIDException
        {
            get { return _countersBaseException_CompanyCountersGetNextAAKeyHWUIDException; }
            set { _countersBaseException_CompanyCountersGetNextAAKeyHWUIDException = value; Changed("CountersBaseException_CompanyCountersGetNextAAKeyHWUIDException"); }
        }

        [DefaultValue("Company counters get next IDAA key")]
        public string CountersBaseException_CompanyCountersGetNextIDAAKeyException
        {
            get { return _countersBaseException_CompanyCountersGetNextIDAAKeyException; }
            set { _countersBaseException_CompanyCountersGetNextIDAAKeyException = value; Changed("CountersBaseException_CompanyCountersGetNextIDAAKeyException"); }
        }

        [DefaultValue("Company counters get next ID bootloader")]
        public string CountersBaseException_CompanyCountersGetNextIDBootloaderException
        {
            get { return _countersBaseException_CompanyCountersGetNextIDBootloaderException; }
            set { _countersBaseException_CompanyCountersGetNextIDBootloaderException = value; Changed("CountersBaseException_CompanyCountersGetNextIDBootloaderException"); }
        }

        [DefaultValue("Company counters get next ID downloader")]
        public string CountersBaseException_CompanyCountersGetNextIDDownloaderException
        {
            get { return _countersBaseException_CompanyCountersGetNextIDDownloaderException; }
            set { _countersBaseException_CompanyCountersGetNextIDDownloaderException = value; Changed("CountersBaseException_CompanyCountersGetNextIDDownloaderException"); }
        }

        [DefaultValue("Company counters get next ID electronic product")]
        public string CountersBaseException_CompanyCountersGetNextIDElectronicProductException
        {
            get { return _countersBaseException_CompanyCountersGetNextIDElectronicProductException; }
            set { _countersBaseException_CompanyCountersGetNextIDElectronicProductException = value; Changed("CountersBaseException_CompanyCountersGetNextIDElectronicProductException"); }
        }

        [DefaultValue("Company counters get next ID firmware")]
        public string CountersBaseException_CompanyCountersGetNextIDFirmwareException
        {
            get { return _countersBaseException_CompanyCountersGetNextIDFirmwareException; }
            set { _countersBaseException_CompanyCountersGetNextIDFirmwareException = value; Changed("CountersBaseException_CompanyCountersGetNextIDFirmwareException"); }
        }

        [DefaultValue("Company counters get next master AA key HWUID")]
        public string CountersBaseException_CompanyCountersGetNextMasterAAKeyHWUIDException
        {
            get { return _countersBaseException_CompanyCountersGetNextMasterAAKeyHWUIDException; }
            set { _countersBaseException_CompanyCountersGetNextMasterAAKeyHWUIDException = value; Changed("CountersBaseException_CompanyCountersGetNextMasterAAKeyHWUIDException"); }
        }

        [DefaultValue("Counters get next ID customer")]
        public string CountersBaseException_CountersGetNextIDCustomerException
        {
            get { return _countersBaseException_CountersGetNextIDCustomerException; }
            set { _countersBaseException_CountersGetNextIDCustomerException = value; Changed("CountersBaseException_CountersGetNextIDCustomerException"); }
        }

        [DefaultValue("Counters get next ID installation")]
        public string CountersBaseException_CountersGetNextIDInstallationException
        {
            get { return _countersBaseException_CountersGetNextIDInstallationException; }
            set { _countersBaseException_CountersGetNextIDInstallationException = value; Changed("CountersBaseException_CountersGetNextIDInstallationException"); }
        }

        [DefaultValue("Counters get next ID reseller")]
        public string CountersBaseException_CountersGetNextIDResellerException
        {
            get { return _countersBaseException_CountersGetNextIDResellerException; }
            set { _countersBaseException_CountersGetNextIDResellerException = value; Changed("CountersBaseException_CountersGetNextIDResellerException"); }
        }

        [DefaultValue("Installation counters get next ID system")]
        public string CountersBaseException_InstallationCountersGetNextIDSystemException
        {
            get { return _countersBaseException_InstallationCountersGetNextIDSystemException; }
            set { _countersBaseException_InstallationCountersGetNextIDSystemException = value; Changed("CountersBaseException_InstallationCountersGetNextIDSystemException"); }
        }

        [DefaultValue("Installation counters get next ID user")]
        public string CountersBaseException_InstallationCountersGetNextIDUserException
        {
            get { return _countersBaseException_InstallationCountersGetNextIDUserException; }
            set { _countersBaseException_InstallationCountersGetNextIDUserException = value; Changed("CountersBaseException_InstallationCountersGetNextIDUserException"); }
        }

        [DefaultValue("Installation counters set initial installation counters by ID")]
        public string CountersBaseException_InstallationCountersSetInitialInstallationCountersByIDException
        {
            get { return _countersBaseException_InstallationCountersSetInitialInstallationCountersByIDException; }
            set { _countersBaseException_InstallationCountersSetInitialInstallationCountersByIDException = value; Changed("CountersBaseException_InstallationCountersSetInitialInstallationCountersByIDException"); }
        }

        [DefaultValue("System counters get next IDCLIQ go electronic key")]
        public string CountersBaseException_SystemCountersGetNextIDCLIQGoElectronicKeyException
        {
            get { return _countersBaseException_SystemCountersGetNextIDCLIQGoElectronicKeyException; }
            set { _countersBaseException_SystemCountersGetNextIDCLIQGoElectronicKeyException = value; Changed("CountersBaseException_SystemCountersGetNextIDCLIQGoElectronicKeyException"); }
        }

        [DefaultValue("System counters get next ID cylinder")]
        public string CountersBaseException_SystemCountersGetNextIDCylinderException
        {
            get { return _countersBaseException_SystemCountersGetNextIDCylinderException; }
            set { _countersBaseException_SystemCountersGetNextIDCylinderException = value; Changed("CountersBaseException_SystemCountersGetNextIDCylinderException"); }
        }

        [DefaultValue("An error related to the customization occurred")]
        public string CustomizationException
        {
            get { return _customizationException; }
            set { _customizationException = value; Changed("CustomizationException"); }
        }

        [DefaultValue("Computer setup options code not valid")]
        public string CustomizationException_ComputerSetupOptionsCodeNotValidException
        {
            get { return _customizationException_ComputerSetupOptionsCodeNotValidException; }
            set { _customizationException_ComputerSetupOptionsCodeNotValidException = value; Changed("CustomizationException_ComputerSetupOptionsCodeNotValidException"); }
        }

        [DefaultValue("Computer setup options create local PD settings cache file")]
        public string CustomizationException_ComputerSetupOptionsCreateLocalPDSettingsCacheFileException
        {
            get { return _customizationException_ComputerSetupOptionsCreateLocalPDSettingsCacheFileException; }
            set { _customizationException_ComputerSetupOptionsCreateLocalPDSettingsCacheFileException = value; Changed("CustomizationException_ComputerSetupOptionsCreateLocalPDSettingsCacheFileException"); }
        }

        [DefaultValue("Computer setup options encoder")]
        public string CustomizationException_ComputerSetupOptionsEncoderException
        {
            get { return _customizationException_ComputerSetupOptionsEncoderException; }
            set { _customizationException_ComputerSetupOptionsEncoderException = value; Changed("CustomizationException_ComputerSetupOptionsEncoderException"); }
        }

        [DefaultValue("Computer setup options load local PD settings cache file")]
        public string CustomizationException_ComputerSetupOptionsLoadLocalPDSettingsCacheFileException
        {
            get { return _customizationException_ComputerSetupOptionsLoadLocalPDSettingsCacheFileException; }
            set { _customizationException_ComputerSetupOptionsLoadLocalPDSettingsCacheFileException = value; Changed("CustomizationException_ComputerSetupOptionsLoadLocalPDSettingsCacheFileException"); }
        }

        [DefaultValue("Computer setup options not found")]
        public string CustomizationException_ComputerSetupOptionsNotFoundException
        {
            get { return _customizationException_ComputerSetupOptionsNotFoundException; }
            set { _customizationException_ComputerSetupOptionsNotFoundException = value; Changed("CustomizationException_ComputerSetupOptionsNotFoundException"); }
        }

        [DefaultValue("Computer setup options parse")]
        public string CustomizationException_ComputerSetupOptionsParseException
        {
            get { return _customizationException_ComputerSetupOptionsParseException; }
            set { _customizationException_ComputerSetupOptionsParseException = value; Changed("CustomizationException_ComputerSetupOptionsParseException"); }
        }

        [DefaultValue("Computer setup options save")]
        public string CustomizationException_ComputerSetupOptionsSaveException
        {
            get { return _customizationException_ComputerSetupOptionsSaveException; }
            set { _customizationException_ComputerSetupOptionsSaveException = value; Changed("CustomizationException_ComputerSetupOptionsSaveException"); }
        }

        [DefaultValue("Configuration data DCS settings not updated")]
        public string CustomizationException_ConfigurationDataDCSSettingsNotUpdatedException
        {
            get { return _customizationException_ConfigurationDataDCSSettingsNotUpdatedException; }
            set { _customizationException_ConfigurationDataDCSSettingsNotUpdatedException = value; Changed("CustomizationException_ConfigurationDataDCSSettingsNotUpdatedException"); }
        }

        [DefaultValue("Configuration data email server information not updated")]
        public string CustomizationException_ConfigurationDataEmailServerInformationNotUpdatedException
        {
            get { return _customizationException_ConfigurationDataEmailServerInformationNotUpdatedException; }
            set { _customizationException_ConfigurationDataEmailServerInformationNotUpdatedException = value; Changed("CustomizationException_ConfigurationDataEmailServerInformationNotUpdatedException"); }
        }

        [DefaultValue("Configuration data not found")]
        public string CustomizationException_ConfigurationDataNotFoundException
        {
            get { return _customizationException_ConfigurationDataNotFoundException; }
            set { _customizationException_ConfigurationDataNotFoundException = value; Changed("CustomizationException_ConfigurationDataNotFoundException"); }
        }

        [DefaultValue("Configuration data preselected electronic products not updated")]
        public string CustomizationException_ConfigurationDataPreselectedElectronicProductsNotUpdatedException
        {
            get { return _customizationException_ConfigurationDataPreselectedElectronicProductsNotUpdatedException; }
            set { _customizationException_ConfigurationDataPreselectedElectronicProductsNotUpdatedException = value; Changed("CustomizationException_ConfigurationDataPreselectedElectronicProductsNotUpdatedException"); }
        }

        [DefaultValue("Configuration data secure server settings not updated")]
        public string CustomizationException_ConfigurationDataSecureServerSettingsNotUpdatedException
        {
            get { return _customizationException_ConfigurationDataSecureServerSettingsNotUpdatedException; }
            set { _customizationException_ConfigurationDataSecureServerSettingsNotUpdatedException = value; Changed("CustomizationException_ConfigurationDataSecureServerSettingsNotUpdatedException"); }
        }

        [DefaultValue("Default selections load")]
        public string CustomizationException_DefaultSelectionsLoadException
        {
            get { return _customizationException_DefaultSelectionsLoadException; }
            set { _customizationException_DefaultSelectionsLoadException = value; Changed("CustomizationException_DefaultSelectionsLoadException"); }
        }

        [DefaultValue("Default selections save")]
        public string CustomizationException_DefaultSelectionsSaveException
        {
            get { return _customizationException_DefaultSelectionsSaveException; }
            set { _customizationException_DefaultSelectionsSaveException = value; Changed("CustomizationException_DefaultSelectionsSaveException"); }
        }

        [DefaultValue("Installation rights code not valid")]
        public string CustomizationException_InstallationRightsCodeNotValidException
        {
            get { return _customizationException_InstallationRightsCodeNotValidException; }
            set { _customizationException_InstallationRightsCodeNotValidException = value; Changed("CustomizationException_InstallationRightsCodeNotValidException"); }
        }

        [DefaultValue("Installation rights logic cannot disable create ECLIQ cylinders")]
        public string CustomizationException_InstallationRightsLogicCannotDisableCreateECLIQCylindersException
        {
            get { return _customizationException_InstallationRightsLogicCannotDisableCreateECLIQCylindersException; }
            set { _customizationException_InstallationRightsLogicCannotDisableCreateECLIQCylindersException = value; Changed("CustomizationException_InstallationRightsLogicCannotDisableCreateECLIQCylindersException"); }
        }

        [DefaultValue("Installation rights logic cannot disable use CYMENEX generator because use secure cards not enabled")]
        public string CustomizationException_InstallationRightsLogicCannotDisableUseCYMENEXGeneratorBecauseUseSecureCardsNotEnabledException
        {
            get { return _customizationException_InstallationRightsLogicCannotDisableUseCYMENEXGeneratorBecauseUseSecureCardsNotEnabledException; }
            set { _customizationException_InstallationRightsLogicCannotDisableUseCYMENEXGeneratorBecauseUseSecureCardsNotEnabledException = value; Changed("CustomizationException_InstallationRightsLogicCannotDisableUseCYMENEXGeneratorBecauseUseSecureCardsNotEnabledException"); }
        }

        [DefaultValue("Installation rights logic cannot enable can replace element because this functionality is not available")]
        public string CustomizationException_InstallationRightsLogicCannotEnableCanReplaceElementBecauseThisFunctionalityIsNotAvailableException
        {
            get { return _customizationException_InstallationRightsLogicCannotEnableCanReplaceElementBecauseThisFunctionalityIsNotAvailableException; }
            set { _customizationException_InstallationRightsLogicCannotEnableCanReplaceElementBecauseThisFunctionalityIsNotAvailableException = value; Changed("CustomizationException_InstallationRightsLogicCannotEnableCanReplaceElementBecauseThisFunctionalityIsNotAvailableException"); }
        }

        [DefaultValue("Installation rights logic cannot enable mechanical codes cylinders")]
        public string CustomizationException_InstallationRightsLogicCannotEnableMechanicalCodesCylindersException
        {
            get { return _customizationException_InstallationRightsLogicCannotEnableMechanicalCodesCylindersException; }
            set { _customizationException_InstallationRightsLogicCannotEnableMechanicalCodesCylindersException = value; Changed("CustomizationException_InstallationRightsLogicCannotEnableMechanicalCodesCylindersException"); }
        }

        [DefaultValue("Installation rights logic cannot enable use PIN codes for ID cards because use secure cards not enabled")]
        public string CustomizationException_InstallationRightsLogicCannotEnableUsePINCodesForIDCardsBecauseUseSecureCardsNotEnabledException
        {
            get { return _customizationException_InstallationRightsLogicCannotEnableUsePINCodesForIDCardsBecauseUseSecureCardsNotEnabledException; }
            set { _customizationException_InstallationRightsLogicCannotEnableUsePINCodesForIDCardsBecauseUseSecureCardsNotEnabledException = value; Changed("CustomizationException_InstallationRightsLogicCannotEnableUsePINCodesForIDCardsBecauseUseSecureCardsNotEnabledException"); }
        }

        [DefaultValue("Installation rights not found")]
        public string CustomizationException_InstallationRightsNotFoundException
        {
            get { return _customizationException_InstallationRightsNotFoundException; }
            set { _customizationException_InstallationRightsNotFoundException = value; Changed("CustomizationException_InstallationRightsNotFoundException"); }
        }

        [DefaultValue("Installation rights parse")]
        public string CustomizationException_InstallationRightsParseException
        {
            get { return _customizationException_InstallationRightsParseException; }
            set { _customizationException_InstallationRightsParseException = value; Changed("CustomizationException_InstallationRightsParseException"); }
        }

        [DefaultValue("Installation rights save")]
        public string CustomizationException_InstallationRightsSaveException
        {
            get { return _customizationException_InstallationRightsSaveException; }
            set { _customizationException_InstallationRightsSaveException = value; Changed("CustomizationException_InstallationRightsSaveException"); }
        }

        [DefaultValue("Installation setup options code not valid")]
        public string CustomizationException_InstallationSetupOptionsCodeNotValidException
        {
            get { return _customizationException_InstallationSetupOptionsCodeNotValidException; }
            set { _customizationException_InstallationSetupOptionsCodeNotValidException = value; Changed("CustomizationException_InstallationSetupOptionsCodeNotValidException"); }
        }

        [DefaultValue("Installation setup options not found")]
        public string CustomizationException_InstallationSetupOptionsNotFoundException
        {
            get { return _customizationException_InstallationSetupOptionsNotFoundException; }
            set { _customizationException_InstallationSetupOptionsNotFoundException = value; Changed("CustomizationException_InstallationSetupOptionsNotFoundException"); }
        }

        [DefaultValue("Installation setup options parse")]
        public string CustomizationException_InstallationSetupOptionsParseException
        {
            get { return _customizationException_InstallationSetupOptionsParseException; }
            set { _customizationException_InstallationSetupOptionsParseException = value; Changed("CustomizationException_InstallationSetupOptionsParseException"); }
        }

        [DefaultValue("Installation setup options save")]
        public string CustomizationException_InstallationSetupOptionsSaveException
        {
            get { return _customizationException_InstallationSetupOptionsSaveException; }
            set { _customizationException_InstallationSetupOptionsSaveException = value; Changed("CustomizationException_InstallationSetupOptionsSaveException"); }
        }

        [DefaultValue("Magnetic card reader type not valid")]
        public string CustomizationException_MagneticCardReaderTypeNotValidException
        {
            get { return _customizationException_MagneticCardReaderTypeNotValidException; }
            set { _customizationException_MagneticCardReaderTypeNotValidException = value; Changed("CustomizationException_MagneticCardReaderTypeNotValidException"); }
        }

        [DefaultValue("Picked fields not found")]
        public string CustomizationException_PickedFieldsNotFoundException
        {
            get { return _customizationException_PickedFieldsNotFoundException; }
            set { _customizationException_PickedFieldsNotFoundException = value; Changed("CustomizationException_PickedFieldsNotFoundException"); }
        }

        [DefaultValue("Picked fields not set")]
        public string CustomizationException_PickedFieldsNotSetException
        {
            get { return _customizationException_PickedFieldsNotSetException; }
            set { _customizationException_PickedFieldsNotSetException = value; Changed("CustomizationException_PickedFieldsNotSetException"); }
        }

        [DefaultValue("Picked fields tag unknown in field data")]
        public string CustomizationException_PickedFieldsTagUnknownInFieldDataException
        {
            get { return _customizationException_PickedFieldsTagUnknownInFieldDataException; }
            set { _customizationException_PickedFieldsTagUnknownInFieldDataException = value; Changed("CustomizationException_PickedFieldsTagUnknownInFieldDataException"); }
        }

        [DefaultValue("User setup options code not valid")]
        public string CustomizationException_UserSetupOptionsCodeNotValidException
        {
            get { return _customizationException_UserSetupOptionsCodeNotValidException; }
            set { _customizationException_UserSetupOptionsCodeNotValidException = value; Changed("CustomizationException_UserSetupOptionsCodeNotValidException"); }
        }

        [DefaultValue("User setup options not found")]
        public string CustomizationException_UserSetupOptionsNotFoundException
        {
            get { return _customizationException_UserSetupOptionsNotFoundException; }
            set { _customizationException_UserSetupOptionsNotFoundException = value; Changed("CustomizationException_UserSetupOptionsNotFoundException"); }
        }

        [DefaultValue("User setup options parse")]
        public string CustomizationException_UserSetupOptionsParseException
        {
            get { return _customizationException_UserSetupOptionsParseException; }
            set { _customizationException_UserSetupOptionsParseException = value; Changed("CustomizationException_UserSetupOptionsParseException"); }
        }

        [DefaultValue("User setup options save")]
        public string CustomizationException_UserSetupOptionsSaveException
        {
            get { return _customizationException_UserSetupOptionsSaveException; }
            set { _customizationException_UserSetupOptionsSaveException = value; Changed("CustomizationException_UserSetupOptionsSaveException"); }
        }

        [DefaultValue("An error related to the data container occurred")]
        public string DataContainerException
        {
            get { return _dataContainerException; }
            set { _dataContainerException = value; Changed("DataContainerException"); }
        }

        [DefaultValue("Data container cannot be created for system type")]
        public string DataContainerException_DataContainerCannotBeCreatedForSystemTypeException
        {
            get { return _dataContainerException_DataContainerCannotBeCreatedForSystemTypeException; }
            set { _dataContainerException_DataContainerCannotBeCreatedForSystemTypeException = value; Changed("DataContainerException_DataContainerCannotBeCreatedForSystemTypeException"); }
        }

        [DefaultValue("Data container not found")]
        public string DataContainerException_DataContainerNotFoundException
        {
            get { return _dataContainerException_DataContainerNotFoundException; }
            set { _dataContainerException_DataContainerNotFoundException = value; Changed("DataContainerException_DataContainerNotFoundException"); }
        }

        [DefaultValue("Data container not found for system")]
        public string DataContainerException_DataContainerNotFoundForSystemException
        {
            get { return _dataContainerException_DataContainerNotFoundForSystemException; }
            set { _dataContainerException_DataContainerNotFoundForSystemException = value; Changed("DataContainerException_DataContainerNotFoundForSystemException"); }
        }

        [DefaultValue("An error related to the database schema update occurred")]
        public string DatabaseSchemaUpdateException
        {
            get { return _databaseSchemaUpdateException; }
            set { _databaseSchemaUpdateException = value; Changed("DatabaseSchemaUpdateException"); }
        }

        [DefaultValue("Database schema update plugin not applied")]
        public string DatabaseSchemaUpdateException_DatabaseSchemaUpdatePluginNotAppliedException
        {
            get { return _databaseSchemaUpdateException_DatabaseSchemaUpdatePluginNotAppliedException; }
            set { _databaseSchemaUpdateException_DatabaseSchemaUpdatePluginNotAppliedException = value; Changed("DatabaseSchemaUpdateException_DatabaseSchemaUpdatePluginNotAppliedException"); }
        }

        [DefaultValue("C key has been already programmed")]
        public string EntityException_CKeyHasBeenAlreadyProgrammedException
        {
            get { return _entityException_CKeyHasBeenAlreadyProgrammedException; }
            set { _entityException_CKeyHasBeenAlreadyProgrammedException = value; Changed("EntityException_CKeyHasBeenAlreadyProgrammedException"); }
        }

        [DefaultValue("Cylinder has been already programmed")]
        public string EntityException_CylinderHasBeenAlreadyProgrammedException
        {
            get { return _entityException_CylinderHasBeenAlreadyProgrammedException; }
            set { _entityException_CylinderHasBeenAlreadyProgrammedException = value; Changed("EntityException_CylinderHasBeenAlreadyProgrammedException"); }
        }

        [DefaultValue("Key accesses give remove full access is not allowed")]
        public string EntityException_KeyAccessesGiveRemoveFullAccessIsNotAllowed
        {
            get { return _entityException_KeyAccessesGiveRemoveFullAccessIsNotAllowed; }
            set { _entityException_KeyAccessesGiveRemoveFullAccessIsNotAllowed = value; Changed("EntityException_KeyAccessesGiveRemoveFullAccessIsNotAllowed"); }
        }

        [DefaultValue("Key group has electronic keys already programmed")]
        public string EntityException_KeyGroupHasElectronicKeysAlreadyProgrammedException
        {
            get { return _entityException_KeyGroupHasElectronicKeysAlreadyProgrammedException; }
            set { _entityException_KeyGroupHasElectronicKeysAlreadyProgrammedException = value; Changed("EntityException_KeyGroupHasElectronicKeysAlreadyProgrammedException"); }
        }

        [DefaultValue("Remote PD has been already programmed")]
        public string EntityException_RemotePDHasBeenAlreadyProgrammedException
        {
            get { return _entityException_RemotePDHasBeenAlreadyProgrammedException; }
            set { _entityException_RemotePDHasBeenAlreadyProgrammedException = value; Changed("EntityException_RemotePDHasBeenAlreadyProgrammedException"); }
        }

        [DefaultValue("Search customer filter contains not valid characters")]
        public string EntityException_SearchCustomerFilterContainsNotValidCharactersException
        {
            get { return _entityException_SearchCustomerFilterContainsNotValidCharactersException; }
            set { _entityException_SearchCustomerFilterContainsNotValidCharactersException = value; Changed("EntityException_SearchCustomerFilterContainsNotValidCharactersException"); }
        }

        [DefaultValue("Search customer filter length not valid")]
        public string EntityException_SearchCustomerFilterLengthNotValidException
        {
            get { return _entityException_SearchCustomerFilterLengthNotValidException; }
            set { _entityException_SearchCustomerFilterLengthNotValidException = value; Changed("EntityException_SearchCustomerFilterLengthNotValidException"); }
        }

        [DefaultValue("Search markings element type not valid")]
        public string EntityException_SearchMarkingsElementTypeNotValidException
        {
            get { return _entityException_SearchMarkingsElementTypeNotValidException; }
            set { _entityException_SearchMarkingsElementTypeNotValidException = value; Changed("EntityException_SearchMarkingsElementTypeNotValidException"); }
        }

        [DefaultValue("Search markings filter contains not valid characters")]
        public string EntityException_SearchMarkingsFilterContainsNotValidCharactersException
        {
            get { return _entityException_SearchMarkingsFilterContainsNotValidCharactersException; }
            set { _entityException_SearchMarkingsFilterContainsNotValidCharactersException = value; Changed("EntityException_SearchMarkingsFilterContainsNotValidCharactersException"); }
        }

        [DefaultValue("Search markings filter length not valid")]
        public string EntityException_SearchMarkingsFilterLengthNotValidException
        {
            get { return _entityException_SearchMarkingsFilterLengthNotValidException; }
            set { _entityException_SearchMarkingsFilterLengthNotValidException = value; Changed("EntityException_SearchMarkingsFilterLengthNotValidException"); }
        }

        [DefaultValue("Full accesses not allowed in extension for dynamic keys")]
        public string FullAccessesNotAllowedInExtensionForDynamicKeys
        {
            get { return _fullAccessesNotAllowedInExtensionForDynamicKeys; }
            set { _fullAccessesNotAllowedInExtensionForDynamicKeys = value; Changed("FullAccessesNotAllowedInExtensionForDynamicKeys"); }
        }

        [DefaultValue("Online secure server systems ID card version mismatch")]
        public string OnlineException_OnlineSecureServerSystemsIDCardVersionMismatchException
        {
            get { return _onlineException_OnlineSecureServerSystemsIDCardVersionMismatchException; }
            set { _onlineException_OnlineSecureServerSystemsIDCardVersionMismatchException = value; Changed("OnlineException_OnlineSecureServerSystemsIDCardVersionMismatchException"); }
        }

        [DefaultValue("Online validation systems system in use")]
        public string OnlineException_OnlineValidationSystemsSystemInUseException
        {
            get { return _onlineException_OnlineValidationSystemsSystemInUseException; }
            set { _onlineException_OnlineValidationSystemsSystemInUseException = value; Changed("OnlineException_OnlineValidationSystemsSystemInUseException"); }
        }

        [DefaultValue("Export SIQ file")]
        public string OthersBaseException_ExportSIQFileException
        {
            get { return _othersBaseException_ExportSIQFileException; }
            set { _othersBaseException_ExportSIQFileException = value; Changed("OthersBaseException_ExportSIQFileException"); }
        }
    }
}
