namespace Strings.SpecificStringGroups
{
    using System.ComponentModel;

    /// <summary>
    /// The texts of the ContextOptions group that the program reads; each default text is the
    /// property name written out.
    /// </summary>
    public class StringGroup_ContextOptions : StringGroupBase
    {
        private string _about;
        private string _adminOptionsCategory;
        private string _adminToolCreateAAKey;
        private string _adminToolShowAAKeyList;
        private string _adminToolShowInstallationList;
        private string _administrationCategory;
        private string _assignResellerToSystem;
        private string _backupLockSystem;
        private string _backupRestore;
        private string _cKeyList;
        private string _categoryHome;
        private string _changeAAKeyPin;
        private string _closeProgram;
        private string _closeSystem;
        private string _computerSettings;
        private string _createAdminUserAdminTool;
        private string _createBootloader;
        private string _createCKey;
        private string _createCKeyMaster;
        private string _createCKeyNormal;
        private string _createCKeyReplacement;
        private string _createCKeySubMaster;
        private string _createCylinder;
        private string _createDownloader;
        private string _createElectronicKey;
        private string _createElectronicProduct;
        private string _createFirmware;
        private string _createInstallation;
        private string _createKey;
        private string _createKeyGroup;
        private string _createNormalUserAdminTool;
        private string _createRKey;
        private string _createRemotePD;
        private string _createSystem;
        private string _cylinderList;
        private string _delete;
        private string _deleteAAKey;
        private string _deleteBootloader;
        private string _deleteCKey;
        private string _deleteDownloader;
        private string _deleteElectronicProduct;
        private string _deleteFirmware;
        private string _deleteRKey;
        private string _deleteRemotePD;
        private string _deleteSystem;
        private string _electronicInformation;
        private string _electronicProductsCategory;
        private string _electronicProductsList;
        private string _emailConfiguration;
        private string _enableDisableElectronicProducts;
        private string _expandElements;
        private string _exportElectronicProducts;
        private string _exportSIQFile;
        private string _firmwareList;
        private string _flipSystemAccessesLockChart;
        private string _generatePINCodesSheet;
        private string _identifyElement;
        private string _importElectronicProducts;
        private string _keyList;
        private string _markingInformation;
        private string _openSystem;
        private string _openSystemByOrderId;
        private string _openSystemFromMagneticCard;
        private string _options;
        private string _preSelectedElectronicProductsCard;
        private string _preSelectedFirmwareDownloaderCard;
        private string _printResellerInformation;
        private string _programAAKey;
        private string _programCKey;
        private string _programCLIQGoCylinder;
        private string _programCLIQGoKey;
        private string _reprogramElement;
        private string _restoreLockSystem;
        private string _revokeSession;
        private string _searchCustomer;
        private string _searchMarkings;
        private string _showAAKeyPINPUK;
        private string _showAuthenticatedUserCard;
        private string _showAutomaticBackupSettings;
        private string _showBootloadersList;
        private string _showCKeyPINPUKListReport;
        private string _showComputerSettings;
        private string _showDCSSettings;
        private string _showDownloadersList;
        private string _showLockChart;
        private string _showPINPUKListReport;
        private string _showProgrammingDeviceSetup;
        private string _showRemotePD;
        private string _showSystemCYMENEXGeneratorCard;
        private string _system;
        private string _systemInformation;
        private string _systemList;
        private string _uploadSystemToDCS;
        private string _userList;
        private string _wipeCenter;

        public StringGroup_ContextOptions()
        {
            GetDefaultValues(typeof(StringGroup_ContextOptions));
        }

        [DefaultValue("About")]
        public string About
        {
            get { return _about; }
            set { _about = value; Changed("About"); }
        }

        [DefaultValue("Admin options category")]
        public string AdminOptionsCategory
        {
            get { return _adminOptionsCategory; }
            set { _adminOptionsCategory = value; Changed("AdminOptionsCategory"); }
        }

        [DefaultValue("Admin tool create AA key")]
        public string AdminToolCreateAAKey
        {
            get { return _adminToolCreateAAKey; }
            set { _adminToolCreateAAKey = value; Changed("AdminToolCreateAAKey"); }
        }

        [DefaultValue("Admin tool show AA key list")]
        public string AdminToolShowAAKeyList
        {
            get { return _adminToolShowAAKeyList; }
            set { _adminToolShowAAKeyList = value; Changed("AdminToolShowAAKeyList"); }
        }

        [DefaultValue("Admin tool show installation list")]
        public string AdminToolShowInstallationList
        {
            get { return _adminToolShowInstallationList; }
            set { _adminToolShowInstallationList = value; Changed("AdminToolShowInstallationList"); }
        }

        [DefaultValue("Administration category")]
        public string AdministrationCategory
        {
            get { return _administrationCategory; }
            set { _administrationCategory = value; Changed("AdministrationCategory"); }
        }

        [DefaultValue("Assign reseller to system")]
        public string AssignResellerToSystem
        {
            get { return _assignResellerToSystem; }
            set { _assignResellerToSystem = value; Changed("AssignResellerToSystem"); }
        }

        [DefaultValue("Backup lock system")]
        public string BackupLockSystem
        {
            get { return _backupLockSystem; }
            set { _backupLockSystem = value; Changed("BackupLockSystem"); }
        }

        [DefaultValue("Backup restore")]
        public string BackupRestore
        {
            get { return _backupRestore; }
            set { _backupRestore = value; Changed("BackupRestore"); }
        }

        [DefaultValue("C key list")]
        public string CKeyList
        {
            get { return _cKeyList; }
            set { _cKeyList = value; Changed("CKeyList"); }
        }

        [DefaultValue("Category home")]
        public string CategoryHome
        {
            get { return _categoryHome; }
            set { _categoryHome = value; Changed("CategoryHome"); }
        }

        [DefaultValue("Change AA key pin")]
        public string ChangeAAKeyPin
        {
            get { return _changeAAKeyPin; }
            set { _changeAAKeyPin = value; Changed("ChangeAAKeyPin"); }
        }

        [DefaultValue("Close program")]
        public string CloseProgram
        {
            get { return _closeProgram; }
            set { _closeProgram = value; Changed("CloseProgram"); }
        }

        [DefaultValue("Close system")]
        public string CloseSystem
        {
            get { return _closeSystem; }
            set { _closeSystem = value; Changed("CloseSystem"); }
        }

        [DefaultValue("Computer settings")]
        public string ComputerSettings
        {
            get { return _computerSettings; }
            set { _computerSettings = value; Changed("ComputerSettings"); }
        }

        [DefaultValue("Create admin user admin tool")]
        public string CreateAdminUserAdminTool
        {
            get { return _createAdminUserAdminTool; }
            set { _createAdminUserAdminTool = value; Changed("CreateAdminUserAdminTool"); }
        }

        [DefaultValue("Create bootloader")]
        public string CreateBootloader
        {
            get { return _createBootloader; }
            set { _createBootloader = value; Changed("CreateBootloader"); }
        }

        [DefaultValue("Create c key")]
        public string CreateCKey
        {
            get { return _createCKey; }
            set { _createCKey = value; Changed("CreateCKey"); }
        }

        [DefaultValue("Create c key master")]
        public string CreateCKeyMaster
        {
            get { return _createCKeyMaster; }
            set { _createCKeyMaster = value; Changed("CreateCKeyMaster"); }
        }

        [DefaultValue("Create c key normal")]
        public string CreateCKeyNormal
        {
            get { return _createCKeyNormal; }
            set { _createCKeyNormal = value; Changed("CreateCKeyNormal"); }
        }

        [DefaultValue("Create c key replacement")]
        public string CreateCKeyReplacement
        {
            get { return _createCKeyReplacement; }
            set { _createCKeyReplacement = value; Changed("CreateCKeyReplacement"); }
        }

        [DefaultValue("Create c key sub master")]
        public string CreateCKeySubMaster
        {
            get { return _createCKeySubMaster; }
            set { _createCKeySubMaster = value; Changed("CreateCKeySubMaster"); }
        }

        [DefaultValue("Create cylinder")]
        public string CreateCylinder
        {
            get { return _createCylinder; }
            set { _createCylinder = value; Changed("CreateCylinder"); }
        }

        [DefaultValue("Create downloader")]
        public string CreateDownloader
        {
            get { return _createDownloader; }
            set { _createDownloader = value; Changed("CreateDownloader"); }
        }

        [DefaultValue("Create electronic key")]
        public string CreateElectronicKey
        {
            get { return _createElectronicKey; }
            set { _createElectronicKey = value; Changed("CreateElectronicKey"); }
        }

        [DefaultValue("Create electronic product")]
        public string CreateElectronicProduct
        {
            get { return _createElectronicProduct; }
            set { _createElectronicProduct = value; Changed("CreateElectronicProduct"); }
        }

        [DefaultValue("Create firmware")]
        public string CreateFirmware
        {
            get { return _createFirmware; }
            set { _createFirmware = value; Changed("CreateFirmware"); }
        }

        [DefaultValue("Create installation")]
        public string CreateInstallation
        {
            get { return _createInstallation; }
            set { _createInstallation = value; Changed("CreateInstallation"); }
        }

        [DefaultValue("Create key")]
        public string CreateKey
        {
            get { return _createKey; }
            set { _createKey = value; Changed("CreateKey"); }
        }

        [DefaultValue("Create key group")]
        public string CreateKeyGroup
        {
            get { return _createKeyGroup; }
            set { _createKeyGroup = value; Changed("CreateKeyGroup"); }
        }

        [DefaultValue("Create normal user admin tool")]
        public string CreateNormalUserAdminTool
        {
            get { return _createNormalUserAdminTool; }
            set { _createNormalUserAdminTool = value; Changed("CreateNormalUserAdminTool"); }
        }

        [DefaultValue("Create r key")]
        public string CreateRKey
        {
            get { return _createRKey; }
            set { _createRKey = value; Changed("CreateRKey"); }
        }

        [DefaultValue("Create remote PD")]
        public string CreateRemotePD
        {
            get { return _createRemotePD; }
            set { _createRemotePD = value; Changed("CreateRemotePD"); }
        }

        [DefaultValue("Create system")]
        public string CreateSystem
        {
            get { return _createSystem; }
            set { _createSystem = value; Changed("CreateSystem"); }
        }

        [DefaultValue("Cylinder list")]
        public string CylinderList
        {
            get { return _cylinderList; }
            set { _cylinderList = value; Changed("CylinderList"); }
        }

        [DefaultValue("Delete")]
        public string Delete
        {
            get { return _delete; }
            set { _delete = value; Changed("Delete"); }
        }

        [DefaultValue("Delete AA key")]
        public string DeleteAAKey
        {
            get { return _deleteAAKey; }
            set { _deleteAAKey = value; Changed("DeleteAAKey"); }
        }

        [DefaultValue("Delete bootloader")]
        public string DeleteBootloader
        {
            get { return _deleteBootloader; }
            set { _deleteBootloader = value; Changed("DeleteBootloader"); }
        }

        [DefaultValue("Delete c key")]
        public string DeleteCKey
        {
            get { return _deleteCKey; }
            set { _deleteCKey = value; Changed("DeleteCKey"); }
        }

        [DefaultValue("Delete downloader")]
        public string DeleteDownloader
        {
            get { return _deleteDownloader; }
            set { _deleteDownloader = value; Changed("DeleteDownloader"); }
        }

        [DefaultValue("Delete electronic product")]
        public string DeleteElectronicProduct
        {
            get { return _deleteElectronicProduct; }
            set { _deleteElectronicProduct = value; Changed("DeleteElectronicProduct"); }
        }

        [DefaultValue("Delete firmware")]
        public string DeleteFirmware
        {
            get { return _deleteFirmware; }
            set { _deleteFirmware = value; Changed("DeleteFirmware"); }
        }

        [DefaultValue("Delete r key")]
        public string DeleteRKey
        {
            get { return _deleteRKey; }
            set { _deleteRKey = value; Changed("DeleteRKey"); }
        }

        [DefaultValue("Delete remote PD")]
        public string DeleteRemotePD
        {
            get { return _deleteRemotePD; }
            set { _deleteRemotePD = value; Changed("DeleteRemotePD"); }
        }

        [DefaultValue("Delete system")]
        public string DeleteSystem
        {
            get { return _deleteSystem; }
            set { _deleteSystem = value; Changed("DeleteSystem"); }
        }

        [DefaultValue("Electronic information")]
        public string ElectronicInformation
        {
            get { return _electronicInformation; }
            set { _electronicInformation = value; Changed("ElectronicInformation"); }
        }

        [DefaultValue("Electronic products category")]
        public string ElectronicProductsCategory
        {
            get { return _electronicProductsCategory; }
            set { _electronicProductsCategory = value; Changed("ElectronicProductsCategory"); }
        }

        [DefaultValue("Electronic products list")]
        public string ElectronicProductsList
        {
            get { return _electronicProductsList; }
            set { _electronicProductsList = value; Changed("ElectronicProductsList"); }
        }

        [DefaultValue("Email configuration")]
        public string EmailConfiguration
        {
            get { return _emailConfiguration; }
            set { _emailConfiguration = value; Changed("EmailConfiguration"); }
        }

        [DefaultValue("Enable disable electronic products")]
        public string EnableDisableElectronicProducts
        {
            get { return _enableDisableElectronicProducts; }
            set { _enableDisableElectronicProducts = value; Changed("EnableDisableElectronicProducts"); }
        }

        [DefaultValue("Expand elements")]
        public string ExpandElements
        {
            get { return _expandElements; }
            set { _expandElements = value; Changed("ExpandElements"); }
        }

        [DefaultValue("Export electronic products")]
        public string ExportElectronicProducts
        {
            get { return _exportElectronicProducts; }
            set { _exportElectronicProducts = value; Changed("ExportElectronicProducts"); }
        }

        [DefaultValue("Export SIQ file")]
        public string ExportSIQFile
        {
            get { return _exportSIQFile; }
            set { _exportSIQFile = value; Changed("ExportSIQFile"); }
        }

        [DefaultValue("Firmware list")]
        public string FirmwareList
        {
            get { return _firmwareList; }
            set { _firmwareList = value; Changed("FirmwareList"); }
        }

        [DefaultValue("Flip system accesses lock chart")]
        public string FlipSystemAccessesLockChart
        {
            get { return _flipSystemAccessesLockChart; }
            set { _flipSystemAccessesLockChart = value; Changed("FlipSystemAccessesLockChart"); }
        }

        [DefaultValue("Generate PIN codes sheet")]
        public string GeneratePINCodesSheet
        {
            get { return _generatePINCodesSheet; }
            set { _generatePINCodesSheet = value; Changed("GeneratePINCodesSheet"); }
        }

        [DefaultValue("Identify element")]
        public string IdentifyElement
        {
            get { return _identifyElement; }
            set { _identifyElement = value; Changed("IdentifyElement"); }
        }

        [DefaultValue("Import electronic products")]
        public string ImportElectronicProducts
        {
            get { return _importElectronicProducts; }
            set { _importElectronicProducts = value; Changed("ImportElectronicProducts"); }
        }

        [DefaultValue("Key list")]
        public string KeyList
        {
            get { return _keyList; }
            set { _keyList = value; Changed("KeyList"); }
        }

        [DefaultValue("Marking information")]
        public string MarkingInformation
        {
            get { return _markingInformation; }
            set { _markingInformation = value; Changed("MarkingInformation"); }
        }

        [DefaultValue("Open system")]
        public string OpenSystem
        {
            get { return _openSystem; }
            set { _openSystem = value; Changed("OpenSystem"); }
        }

        [DefaultValue("Open system by order id")]
        public string OpenSystemByOrderId
        {
            get { return _openSystemByOrderId; }
            set { _openSystemByOrderId = value; Changed("OpenSystemByOrderId"); }
        }

        [DefaultValue("Open system from magnetic card")]
        public string OpenSystemFromMagneticCard
        {
            get { return _openSystemFromMagneticCard; }
            set { _openSystemFromMagneticCard = value; Changed("OpenSystemFromMagneticCard"); }
        }

        [DefaultValue("Options")]
        public string Options
        {
            get { return _options; }
            set { _options = value; Changed("Options"); }
        }

        [DefaultValue("Pre selected electronic products card")]
        public string PreSelectedElectronicProductsCard
        {
            get { return _preSelectedElectronicProductsCard; }
            set { _preSelectedElectronicProductsCard = value; Changed("PreSelectedElectronicProductsCard"); }
        }

        [DefaultValue("Pre selected firmware downloader card")]
        public string PreSelectedFirmwareDownloaderCard
        {
            get { return _preSelectedFirmwareDownloaderCard; }
            set { _preSelectedFirmwareDownloaderCard = value; Changed("PreSelectedFirmwareDownloaderCard"); }
        }

        [DefaultValue("Print reseller information")]
        public string PrintResellerInformation
        {
            get { return _printResellerInformation; }
            set { _printResellerInformation = value; Changed("PrintResellerInformation"); }
        }

        [DefaultValue("Program AA key")]
        public string ProgramAAKey
        {
            get { return _programAAKey; }
            set { _programAAKey = value; Changed("ProgramAAKey"); }
        }

        [DefaultValue("Program c key")]
        public string ProgramCKey
        {
            get { return _programCKey; }
            set { _programCKey = value; Changed("ProgramCKey"); }
        }

        [DefaultValue("Program CLIQ go cylinder")]
        public string ProgramCLIQGoCylinder
        {
            get { return _programCLIQGoCylinder; }
            set { _programCLIQGoCylinder = value; Changed("ProgramCLIQGoCylinder"); }
        }

        [DefaultValue("Program CLIQ go key")]
        public string ProgramCLIQGoKey
        {
            get { return _programCLIQGoKey; }
            set { _programCLIQGoKey = value; Changed("ProgramCLIQGoKey"); }
        }

        [DefaultValue("Reprogram element")]
        public string ReprogramElement
        {
            get { return _reprogramElement; }
            set { _reprogramElement = value; Changed("ReprogramElement"); }
        }

        [DefaultValue("Restore lock system")]
        public string RestoreLockSystem
        {
            get { return _restoreLockSystem; }
            set { _restoreLockSystem = value; Changed("RestoreLockSystem"); }
        }

        [DefaultValue("Revoke session")]
        public string RevokeSession
        {
            get { return _revokeSession; }
            set { _revokeSession = value; Changed("RevokeSession"); }
        }

        [DefaultValue("Search customer")]
        public string SearchCustomer
        {
            get { return _searchCustomer; }
            set { _searchCustomer = value; Changed("SearchCustomer"); }
        }

        [DefaultValue("Search markings")]
        public string SearchMarkings
        {
            get { return _searchMarkings; }
            set { _searchMarkings = value; Changed("SearchMarkings"); }
        }

        [DefaultValue("Show AA key PINPUK")]
        public string ShowAAKeyPINPUK
        {
            get { return _showAAKeyPINPUK; }
            set { _showAAKeyPINPUK = value; Changed("ShowAAKeyPINPUK"); }
        }

        [DefaultValue("Show authenticated user card")]
        public string ShowAuthenticatedUserCard
        {
            get { return _showAuthenticatedUserCard; }
            set { _showAuthenticatedUserCard = value; Changed("ShowAuthenticatedUserCard"); }
        }

        [DefaultValue("Show automatic backup settings")]
        public string ShowAutomaticBackupSettings
        {
            get { return _showAutomaticBackupSettings; }
            set { _showAutomaticBackupSettings = value; Changed("ShowAutomaticBackupSettings"); }
        }

        [DefaultValue("Show bootloaders list")]
        public string ShowBootloadersList
        {
            get { return _showBootloadersList; }
            set { _showBootloadersList = value; Changed("ShowBootloadersList"); }
        }

        [DefaultValue("Show c key PINPUK list report")]
        public string ShowCKeyPINPUKListReport
        {
            get { return _showCKeyPINPUKListReport; }
            set { _showCKeyPINPUKListReport = value; Changed("ShowCKeyPINPUKListReport"); }
        }

        [DefaultValue("Show computer settings")]
        public string ShowComputerSettings
        {
            get { return _showComputerSettings; }
            set { _showComputerSettings = value; Changed("ShowComputerSettings"); }
        }

        [DefaultValue("Show DCS settings")]
        public string ShowDCSSettings
        {
            get { return _showDCSSettings; }
            set { _showDCSSettings = value; Changed("ShowDCSSettings"); }
        }

        [DefaultValue("Show downloaders list")]
        public string ShowDownloadersList
        {
            get { return _showDownloadersList; }
            set { _showDownloadersList = value; Changed("ShowDownloadersList"); }
        }

        [DefaultValue("Show lock chart")]
        public string ShowLockChart
        {
            get { return _showLockChart; }
            set { _showLockChart = value; Changed("ShowLockChart"); }
        }

        [DefaultValue("Show PINPUK list report")]
        public string ShowPINPUKListReport
        {
            get { return _showPINPUKListReport; }
            set { _showPINPUKListReport = value; Changed("ShowPINPUKListReport"); }
        }

        [DefaultValue("Show programming device setup")]
        public string ShowProgrammingDeviceSetup
        {
            get { return _showProgrammingDeviceSetup; }
            set { _showProgrammingDeviceSetup = value; Changed("ShowProgrammingDeviceSetup"); }
        }

        [DefaultValue("Show remote PD")]
        public string ShowRemotePD
        {
            get { return _showRemotePD; }
            set { _showRemotePD = value; Changed("ShowRemotePD"); }
        }

        [DefaultValue("Show system CYMENEX generator card")]
        public string ShowSystemCYMENEXGeneratorCard
        {
            get { return _showSystemCYMENEXGeneratorCard; }
            set { _showSystemCYMENEXGeneratorCard = value; Changed("ShowSystemCYMENEXGeneratorCard"); }
        }

        [DefaultValue("System")]
        public string System
        {
            get { return _system; }
            set { _system = value; Changed("System"); }
        }

        [DefaultValue("System information")]
        public string SystemInformation
        {
            get { return _systemInformation; }
            set { _systemInformation = value; Changed("SystemInformation"); }
        }

        [DefaultValue("System list")]
        public string SystemList
        {
            get { return _systemList; }
            set { _systemList = value; Changed("SystemList"); }
        }

        [DefaultValue("Upload system to DCS")]
        public string UploadSystemToDCS
        {
            get { return _uploadSystemToDCS; }
            set { _uploadSystemToDCS = value; Changed("UploadSystemToDCS"); }
        }

        [DefaultValue("User list")]
        public string UserList
        {
            get { return _userList; }
            set { _userList = value; Changed("UserList"); }
        }

        [DefaultValue("Wipe center")]
        public string WipeCenter
        {
            get { return _wipeCenter; }
            set { _wipeCenter = value; Changed("WipeCenter"); }
        }
    }
}
