using Interfaces.ClassFactory;
using Interfaces.Services.IO.LanguagesService;
using Strings.SpecificStringGroups;

namespace Strings
{
    /// <summary>
    /// Gives the texts of the language the user has selected, held by the languages service,
    /// without passing the service around. ClassFactory must be set at startup before any text is
    /// read.
    /// </summary>
    public static class StringHelper
    {
        public static IClassFactory ClassFactory { get; set; }

        private static ILanguagesService LanguagesService => ClassFactory.Managers.ServiceManager().GetService<ILanguagesService>();

        /// <summary>
        /// The string groups of the given CLIQ language profile: Default gives the groups of the
        /// selected language, any other profile the built-in (invariant) texts.
        /// </summary>
        public static Strings.StringGroups GetStringGroups(CliqUserLanguageProfile lang)
        {
            return (Strings.StringGroups)(lang == CliqUserLanguageProfile.Default ? LanguagesService.StringGroups : LanguagesService.InvariantStringGroups);
        }

        /// <summary>
        /// The string groups of the selected language.
        /// </summary>
        public static class StringGroups
        {
            private static Strings.StringGroups Current => GetStringGroups(CliqUserLanguageProfile.Default);

            public static StringGroup_AACompanyCode StringGroup_AACompanyCode => Current.StringGroup_AACompanyCode;
            public static StringGroup_AAKeyCard StringGroup_AAKeyCard => Current.StringGroup_AAKeyCard;
            public static StringGroup_ASIC2ElectronicProductCard StringGroup_ASIC2ElectronicProductCard => Current.StringGroup_ASIC2ElectronicProductCard;
            public static StringGroup_About StringGroup_About => Current.StringGroup_About;
            public static StringGroup_Address StringGroup_Address => Current.StringGroup_Address;
            public static StringGroup_AdminToolAAKeyList StringGroup_AdminToolAAKeyList => Current.StringGroup_AdminToolAAKeyList;
            public static StringGroup_AssignResellerToSystem StringGroup_AssignResellerToSystem => Current.StringGroup_AssignResellerToSystem;
            public static StringGroup_AuditEvent StringGroup_AuditEvent => Current.StringGroup_AuditEvent;
            public static StringGroup_AutomaticUpdates StringGroup_AutomaticUpdates => Current.StringGroup_AutomaticUpdates;
            public static StringGroup_Backups StringGroup_Backups => Current.StringGroup_Backups;
            public static StringGroup_ContactInformation StringGroup_ContactInformation => Current.StringGroup_ContactInformation;
            public static StringGroup_ContextOptions StringGroup_ContextOptions => Current.StringGroup_ContextOptions;
            public static StringGroup_CustomExceptions StringGroup_CustomExceptions => Current.StringGroup_CustomExceptions;
            public static StringGroup_CustomUnits StringGroup_CustomUnits => Current.StringGroup_CustomUnits;
            public static StringGroup_CylinderList StringGroup_CylinderList => Current.StringGroup_CylinderList;
            public static StringGroup_Cylinders StringGroup_Cylinders => Current.StringGroup_Cylinders;
            public static StringGroup_DCSSettings StringGroup_DCSSettings => Current.StringGroup_DCSSettings;
            public static StringGroup_Dates StringGroup_Dates => Current.StringGroup_Dates;
            public static StringGroup_DownloaderCard StringGroup_DownloaderCard => Current.StringGroup_DownloaderCard;
            public static StringGroup_ElectronicInformation StringGroup_ElectronicInformation => Current.StringGroup_ElectronicInformation;
            public static StringGroup_ElectronicKeyCard StringGroup_ElectronicKeyCard => Current.StringGroup_ElectronicKeyCard;
            public static StringGroup_ElectronicProductList StringGroup_ElectronicProductList => Current.StringGroup_ElectronicProductList;
            public static StringGroup_ElectronicProducts StringGroup_ElectronicProducts => Current.StringGroup_ElectronicProducts;
            public static StringGroup_ElectronicProductsMapping StringGroup_ElectronicProductsMapping => Current.StringGroup_ElectronicProductsMapping;
            public static StringGroup_EmailConfigurationCard StringGroup_EmailConfigurationCard => Current.StringGroup_EmailConfigurationCard;
            public static StringGroup_EnrollmentProcess StringGroup_EnrollmentProcess => Current.StringGroup_EnrollmentProcess;
            public static StringGroup_Entity StringGroup_Entity => Current.StringGroup_Entity;
            public static StringGroup_EntityLockings StringGroup_EntityLockings => Current.StringGroup_EntityLockings;
            public static StringGroup_FCodes StringGroup_FCodes => Current.StringGroup_FCodes;
            public static StringGroup_FileFilters StringGroup_FileFilters => Current.StringGroup_FileFilters;
            public static StringGroup_FirmwaresList StringGroup_FirmwaresList => Current.StringGroup_FirmwaresList;
            public static StringGroup_FixedReportsGeneral StringGroup_FixedReportsGeneral => Current.StringGroup_FixedReportsGeneral;
            public static StringGroup_Functionality StringGroup_Functionality => Current.StringGroup_Functionality;
            public static StringGroup_General StringGroup_General => Current.StringGroup_General;
            public static StringGroup_InstallationCard StringGroup_InstallationCard => Current.StringGroup_InstallationCard;
            public static StringGroup_InstallationType StringGroup_InstallationType => Current.StringGroup_InstallationType;
            public static StringGroup_KeyList StringGroup_KeyList => Current.StringGroup_KeyList;
            public static StringGroup_LockChart StringGroup_LockChart => Current.StringGroup_LockChart;
            public static StringGroup_MagneticCardReaderSetup StringGroup_MagneticCardReaderSetup => Current.StringGroup_MagneticCardReaderSetup;
            public static StringGroup_MessageDialog StringGroup_MessageDialog => Current.StringGroup_MessageDialog;
            public static StringGroup_Misc StringGroup_Misc => Current.StringGroup_Misc;
            public static StringGroup_PDList StringGroup_PDList => Current.StringGroup_PDList;
            public static StringGroup_PDSetupCard StringGroup_PDSetupCard => Current.StringGroup_PDSetupCard;
            public static StringGroup_PINCodeCard StringGroup_PINCodeCard => Current.StringGroup_PINCodeCard;
            public static StringGroup_PersonName StringGroup_PersonName => Current.StringGroup_PersonName;
            public static StringGroup_Persons StringGroup_Persons => Current.StringGroup_Persons;
            public static StringGroup_PinAuthentication StringGroup_PinAuthentication => Current.StringGroup_PinAuthentication;
            public static StringGroup_PreSelectedElectronicProductsCard StringGroup_PreSelectedElectronicProductsCard => Current.StringGroup_PreSelectedElectronicProductsCard;
            public static StringGroup_PreSelectedFirmwareDownloaderCard StringGroup_PreSelectedFirmwareDownloaderCard => Current.StringGroup_PreSelectedFirmwareDownloaderCard;
            public static StringGroup_PrintDialog StringGroup_PrintDialog => Current.StringGroup_PrintDialog;
            public static StringGroup_Programming StringGroup_Programming => Current.StringGroup_Programming;
            public static StringGroup_ProgrammingCard StringGroup_ProgrammingCard => Current.StringGroup_ProgrammingCard;
            public static StringGroup_PublishRequests StringGroup_PublishRequests => Current.StringGroup_PublishRequests;
            public static StringGroup_ReportViewer StringGroup_ReportViewer => Current.StringGroup_ReportViewer;
            public static StringGroup_RestoreProcess StringGroup_RestoreProcess => Current.StringGroup_RestoreProcess;
            public static StringGroup_SecureDatabaseCard StringGroup_SecureDatabaseCard => Current.StringGroup_SecureDatabaseCard;
            public static StringGroup_SystemCYMENEXGenerator StringGroup_SystemCYMENEXGenerator => Current.StringGroup_SystemCYMENEXGenerator;
            public static StringGroup_SystemCard StringGroup_SystemCard => Current.StringGroup_SystemCard;
            public static StringGroup_SystemList StringGroup_SystemList => Current.StringGroup_SystemList;
            public static StringGroup_TimeZone StringGroup_TimeZone => Current.StringGroup_TimeZone;
            public static StringGroup_Types StringGroup_Types => Current.StringGroup_Types;
            public static StringGroup_UserAuthentication StringGroup_UserAuthentication => Current.StringGroup_UserAuthentication;
            public static StringGroup_UserCard StringGroup_UserCard => Current.StringGroup_UserCard;
            public static StringGroup_UserList StringGroup_UserList => Current.StringGroup_UserList;
            public static StringGroup_UserRights StringGroup_UserRights => Current.StringGroup_UserRights;
            public static StringGroup_WipeCenter StringGroup_WipeCenter => Current.StringGroup_WipeCenter;
        }
    }
}
