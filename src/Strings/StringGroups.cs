using Strings.SpecificStringGroups;

namespace Strings
{
    /// <summary>
    /// One instance of every string group of one language. Each group is a property of a
    /// StringGroupBase type, whose type name minus "StringGroup_" is the group's key.
    /// </summary>
    public class StringGroups
    {
        public StringGroup_AACompanyCode StringGroup_AACompanyCode { get; } = new StringGroup_AACompanyCode();
        public StringGroup_AAKeyCard StringGroup_AAKeyCard { get; } = new StringGroup_AAKeyCard();
        public StringGroup_ASIC2ElectronicProductCard StringGroup_ASIC2ElectronicProductCard { get; } = new StringGroup_ASIC2ElectronicProductCard();
        public StringGroup_About StringGroup_About { get; } = new StringGroup_About();
        public StringGroup_Address StringGroup_Address { get; } = new StringGroup_Address();
        public StringGroup_AdminToolAAKeyList StringGroup_AdminToolAAKeyList { get; } = new StringGroup_AdminToolAAKeyList();
        public StringGroup_AssignResellerToSystem StringGroup_AssignResellerToSystem { get; } = new StringGroup_AssignResellerToSystem();
        public StringGroup_AuditEvent StringGroup_AuditEvent { get; } = new StringGroup_AuditEvent();
        public StringGroup_AutomaticUpdates StringGroup_AutomaticUpdates { get; } = new StringGroup_AutomaticUpdates();
        public StringGroup_Backups StringGroup_Backups { get; } = new StringGroup_Backups();
        public StringGroup_ContactInformation StringGroup_ContactInformation { get; } = new StringGroup_ContactInformation();
        public StringGroup_ContextOptions StringGroup_ContextOptions { get; } = new StringGroup_ContextOptions();
        public StringGroup_CustomExceptions StringGroup_CustomExceptions { get; } = new StringGroup_CustomExceptions();
        public StringGroup_CustomUnits StringGroup_CustomUnits { get; } = new StringGroup_CustomUnits();
        public StringGroup_CylinderList StringGroup_CylinderList { get; } = new StringGroup_CylinderList();
        public StringGroup_Cylinders StringGroup_Cylinders { get; } = new StringGroup_Cylinders();
        public StringGroup_DCSSettings StringGroup_DCSSettings { get; } = new StringGroup_DCSSettings();
        public StringGroup_Dates StringGroup_Dates { get; } = new StringGroup_Dates();
        public StringGroup_DownloaderCard StringGroup_DownloaderCard { get; } = new StringGroup_DownloaderCard();
        public StringGroup_ElectronicInformation StringGroup_ElectronicInformation { get; } = new StringGroup_ElectronicInformation();
        public StringGroup_ElectronicKeyCard StringGroup_ElectronicKeyCard { get; } = new StringGroup_ElectronicKeyCard();
        public StringGroup_ElectronicProductList StringGroup_ElectronicProductList { get; } = new StringGroup_ElectronicProductList();
        public StringGroup_ElectronicProducts StringGroup_ElectronicProducts { get; } = new StringGroup_ElectronicProducts();
        public StringGroup_ElectronicProductsMapping StringGroup_ElectronicProductsMapping { get; } = new StringGroup_ElectronicProductsMapping();
        public StringGroup_EmailConfigurationCard StringGroup_EmailConfigurationCard { get; } = new StringGroup_EmailConfigurationCard();
        public StringGroup_EnrollmentProcess StringGroup_EnrollmentProcess { get; } = new StringGroup_EnrollmentProcess();
        public StringGroup_Entity StringGroup_Entity { get; } = new StringGroup_Entity();
        public StringGroup_EntityLockings StringGroup_EntityLockings { get; } = new StringGroup_EntityLockings();
        public StringGroup_FCodes StringGroup_FCodes { get; } = new StringGroup_FCodes();
        public StringGroup_FileFilters StringGroup_FileFilters { get; } = new StringGroup_FileFilters();
        public StringGroup_FirmwaresList StringGroup_FirmwaresList { get; } = new StringGroup_FirmwaresList();
        public StringGroup_FixedReportsGeneral StringGroup_FixedReportsGeneral { get; } = new StringGroup_FixedReportsGeneral();
        public StringGroup_Functionality StringGroup_Functionality { get; } = new StringGroup_Functionality();
        public StringGroup_General StringGroup_General { get; } = new StringGroup_General();
        public StringGroup_InstallationCard StringGroup_InstallationCard { get; } = new StringGroup_InstallationCard();
        public StringGroup_InstallationType StringGroup_InstallationType { get; } = new StringGroup_InstallationType();
        public StringGroup_KeyList StringGroup_KeyList { get; } = new StringGroup_KeyList();
        public StringGroup_LockChart StringGroup_LockChart { get; } = new StringGroup_LockChart();
        public StringGroup_MagneticCardReaderSetup StringGroup_MagneticCardReaderSetup { get; } = new StringGroup_MagneticCardReaderSetup();
        public StringGroup_MessageDialog StringGroup_MessageDialog { get; } = new StringGroup_MessageDialog();
        public StringGroup_Misc StringGroup_Misc { get; } = new StringGroup_Misc();
        public StringGroup_PDList StringGroup_PDList { get; } = new StringGroup_PDList();
        public StringGroup_PDSetupCard StringGroup_PDSetupCard { get; } = new StringGroup_PDSetupCard();
        public StringGroup_PINCodeCard StringGroup_PINCodeCard { get; } = new StringGroup_PINCodeCard();
        public StringGroup_PersonName StringGroup_PersonName { get; } = new StringGroup_PersonName();
        public StringGroup_Persons StringGroup_Persons { get; } = new StringGroup_Persons();
        public StringGroup_PinAuthentication StringGroup_PinAuthentication { get; } = new StringGroup_PinAuthentication();
        public StringGroup_PreSelectedElectronicProductsCard StringGroup_PreSelectedElectronicProductsCard { get; } = new StringGroup_PreSelectedElectronicProductsCard();
        public StringGroup_PreSelectedFirmwareDownloaderCard StringGroup_PreSelectedFirmwareDownloaderCard { get; } = new StringGroup_PreSelectedFirmwareDownloaderCard();
        public StringGroup_PrintDialog StringGroup_PrintDialog { get; } = new StringGroup_PrintDialog();
        public StringGroup_Programming StringGroup_Programming { get; } = new StringGroup_Programming();
        public StringGroup_ProgrammingCard StringGroup_ProgrammingCard { get; } = new StringGroup_ProgrammingCard();
        public StringGroup_PublishRequests StringGroup_PublishRequests { get; } = new StringGroup_PublishRequests();
        public StringGroup_ReportViewer StringGroup_ReportViewer { get; } = new StringGroup_ReportViewer();
        public StringGroup_RestoreProcess StringGroup_RestoreProcess { get; } = new StringGroup_RestoreProcess();
        public StringGroup_SecureDatabaseCard StringGroup_SecureDatabaseCard { get; } = new StringGroup_SecureDatabaseCard();
        public StringGroup_SystemCYMENEXGenerator StringGroup_SystemCYMENEXGenerator { get; } = new StringGroup_SystemCYMENEXGenerator();
        public StringGroup_SystemCard StringGroup_SystemCard { get; } = new StringGroup_SystemCard();
        public StringGroup_SystemList StringGroup_SystemList { get; } = new StringGroup_SystemList();
        public StringGroup_TimeZone StringGroup_TimeZone { get; } = new StringGroup_TimeZone();
        public StringGroup_Types StringGroup_Types { get; } = new StringGroup_Types();
        public StringGroup_UserAuthentication StringGroup_UserAuthentication { get; } = new StringGroup_UserAuthentication();
        public StringGroup_UserCard StringGroup_UserCard { get; } = new StringGroup_UserCard();
        public StringGroup_UserList StringGroup_UserList { get; } = new StringGroup_UserList();
        public StringGroup_UserRights StringGroup_UserRights { get; } = new StringGroup_UserRights();
        public StringGroup_WipeCenter StringGroup_WipeCenter { get; } = new StringGroup_WipeCenter();
    }
}
