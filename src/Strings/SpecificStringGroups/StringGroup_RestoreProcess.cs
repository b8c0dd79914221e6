namespace Strings.SpecificStringGroups
{
    using System.ComponentModel;

    /// <summary>
    /// The texts of the RestoreProcess group that the program reads; each default text is the
    /// property name written out.
    /// </summary>
    public class StringGroup_RestoreProcess : StringGroupBase
    {
        private string _restoringBootloaders;
        private string _restoringBootloadersBySystem;
        private string _restoringCKeys;
        private string _restoringCLIQSecureSystemInfo;
        private string _restoringCustomers;
        private string _restoringCylinders;
        private string _restoringDownloaders;
        private string _restoringDownloadersBySystem;
        private string _restoringElecKeys;
        private string _restoringElectronicProducts;
        private string _restoringElectronicProductsBySystem;
        private string _restoringFirmwares;
        private string _restoringFirmwaresBySystem;
        private string _restoringInstallations;
        private string _restoringKeyAccesses;
        private string _restoringKeyGroups;
        private string _restoringListRecordVersion;
        private string _restoringLocalPDs;
        private string _restoringMechanicalPositions;
        private string _restoringRemotePDs;
        private string _restoringReseller;
        private string _restoringSystemCounters;
        private string _restoringSystemIDCard;
        private string _restoringSystems;
        private string _restoringUsersBySystem;
        private string _setupData;

        public StringGroup_RestoreProcess()
        {
            GetDefaultValues(typeof(StringGroup_RestoreProcess));
        }

        [DefaultValue("Restoring bootloaders")]
        public string RestoringBootloaders
        {
            get { return _restoringBootloaders; }
            set { _restoringBootloaders = value; Changed("RestoringBootloaders"); }
        }

        [DefaultValue("Restoring bootloaders by system")]
        public string RestoringBootloadersBySystem
        {
            get { return _restoringBootloadersBySystem; }
            set { _restoringBootloadersBySystem = value; Changed("RestoringBootloadersBySystem"); }
        }

        [DefaultValue("Restoring c keys")]
        public string RestoringCKeys
        {
            get { return _restoringCKeys; }
            set { _restoringCKeys = value; Changed("RestoringCKeys"); }
        }

        [DefaultValue("Restoring CLIQ secure system info")]
        public string RestoringCLIQSecureSystemInfo
        {
            get { return _restoringCLIQSecureSystemInfo; }
            set { _restoringCLIQSecureSystemInfo = value; Changed("RestoringCLIQSecureSystemInfo"); }
        }

        [DefaultValue("Restoring customers")]
        public string RestoringCustomers
        {
            get { return _restoringCustomers; }
            set { _restoringCustomers = value; Changed("RestoringCustomers"); }
        }

        [DefaultValue("Restoring cylinders")]
        public string RestoringCylinders
        {
            get { return _restoringCylinders; }
            set { _restoringCylinders = value; Changed("RestoringCylinders"); }
        }

        [DefaultValue("Restoring downloaders")]
        public string RestoringDownloaders
        {
            get { return _restoringDownloaders; }
            set { _restoringDownloaders = value; Changed("RestoringDownloaders"); }
        }

        [DefaultValue("Restoring downloaders by system")]
        public string RestoringDownloadersBySystem
        {
            get { return _restoringDownloadersBySystem; }
            set { _restoringDownloadersBySystem = value; Changed("RestoringDownloadersBySystem"); }
        }

        [DefaultValue("Restoring elec keys")]
        public string RestoringElecKeys
        {
            get { return _restoringElecKeys; }
            set { _restoringElecKeys = value; Changed("RestoringElecKeys"); }
        }

        [DefaultValue("Restoring electronic products")]
        public string RestoringElectronicProducts
        {
            get { return _restoringElectronicProducts; }
            set { _restoringElectronicProducts = value; Changed("RestoringElectronicProducts"); }
        }

        [DefaultValue("Restoring electronic products by system")]
        public string RestoringElectronicProductsBySystem
        {
            get { return _restoringElectronicProductsBySystem; }
            set { _restoringElectronicProductsBySystem = value; Changed("RestoringElectronicProductsBySystem"); }
        }

        [DefaultValue("Restoring firmwares")]
        public string RestoringFirmwares
        {
            get { return _restoringFirmwares; }
            set { _restoringFirmwares = value; Changed("RestoringFirmwares"); }
        }

        [DefaultValue("Restoring firmwares by system")]
        public string RestoringFirmwaresBySystem
        {
            get { return _restoringFirmwaresBySystem; }
            set { _restoringFirmwaresBySystem = value; Changed("RestoringFirmwaresBySystem"); }
        }

        [DefaultValue("Restoring installations")]
        public string RestoringInstallations
        {
            get { return _restoringInstallations; }
            set { _restoringInstallations = value; Changed("RestoringInstallations"); }
        }

        [DefaultValue("Restoring key accesses")]
        public string RestoringKeyAccesses
        {
            get { return _restoringKeyAccesses; }
            set { _restoringKeyAccesses = value; Changed("RestoringKeyAccesses"); }
        }

        [DefaultValue("Restoring key groups")]
        public string RestoringKeyGroups
        {
            get { return _restoringKeyGroups; }
            set { _restoringKeyGroups = value; Changed("RestoringKeyGroups"); }
        }

        [DefaultValue("Restoring list record version")]
        public string RestoringListRecordVersion
        {
            get { return _restoringListRecordVersion; }
            set { _restoringListRecordVersion = value; Changed("RestoringListRecordVersion"); }
        }

        [DefaultValue("Restoring local PDs")]
        public string RestoringLocalPDs
        {
            get { return _restoringLocalPDs; }
            set { _restoringLocalPDs = value; Changed("RestoringLocalPDs"); }
        }

        [DefaultValue("Restoring mechanical positions")]
        public string RestoringMechanicalPositions
        {
            get { return _restoringMechanicalPositions; }
            set { _restoringMechanicalPositions = value; Changed("RestoringMechanicalPositions"); }
        }

        [DefaultValue("Restoring remote PDs")]
        public string RestoringRemotePDs
        {
            get { return _restoringRemotePDs; }
            set { _restoringRemotePDs = value; Changed("RestoringRemotePDs"); }
        }

        [DefaultValue("Restoring reseller")]
        public string RestoringReseller
        {
            get { return _restoringReseller; }
            set { _restoringReseller = value; Changed("RestoringReseller"); }
        }

        [DefaultValue("Restoring system counters")]
        public string RestoringSystemCounters
        {
            get { return _restoringSystemCounters; }
            set { _restoringSystemCounters = value; Changed("RestoringSystemCounters"); }
        }

        [DefaultValue("Restoring system ID card")]
        public string RestoringSystemIDCard
        {
            get { return _restoringSystemIDCard; }
            set { _restoringSystemIDCard = value; Changed("RestoringSystemIDCard"); }
        }

        [DefaultValue("Restoring systems")]
        public string RestoringSystems
        {
            get { return _restoringSystems; }
            set { _restoringSystems = value; Changed("RestoringSystems"); }
        }

        [DefaultValue("Restoring users by system")]
        public string RestoringUsersBySystem
        {
            get { return _restoringUsersBySystem; }
            set { _restoringUsersBySystem = value; Changed("RestoringUsersBySystem"); }
        }

        [DefaultValue("Setup data")]
        public string SetupData
        {
            get { return _setupData; }
            set { _setupData = value; Changed("SetupData"); }
        }
    }
}
