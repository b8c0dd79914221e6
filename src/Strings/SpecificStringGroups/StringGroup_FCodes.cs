namespace Strings.SpecificStringGroups
{
    using System.ComponentModel;

    /// <summary>
    /// The texts of the FCodes group that the program reads; each default text is the
    /// property name written out.
    /// </summary>
    public class StringGroup_FCodes : StringGroupBase
    {
        private string _aAKeyAES;
        private string _aAKeyDES;
        private string _aASoftware;
        private string _cSoftware;
        private string _constructionLockWithSaunaSchedule;
        private string _dKey;
        private string _dSoftware;
        private string _industrialKey;
        private string _industrialLock;
        private string _industrialLockWithSaunaSchedule;
        private string _key;
        private string _level1CKey;
        private string _level2CKey;
        private string _level3CKey;
        private string _lock;
        private string _lowCostProgrammingDevice;
        private string _mobilePD;
        private string _none;
        private string _normalKey;
        private string _normalLock;
        private string _programmingDevice;
        private string _systemKey;
        private string _temporaryKey;
        private string _unknown;
        private string _wallPD;

        public StringGroup_FCodes()
        {
            GetDefaultValues(typeof(StringGroup_FCodes));
        }

        [DefaultValue("AA key AES")]
        public string AAKeyAES
        {
            get { return _aAKeyAES; }
            set { _aAKeyAES = value; Changed("AAKeyAES"); }
        }

        [DefaultValue("AA key DES")]
        public string AAKeyDES
        {
            get { return _aAKeyDES; }
            set { _aAKeyDES = value; Changed("AAKeyDES"); }
        }

        [DefaultValue("AA software")]
        public string AASoftware
        {
            get { return _aASoftware; }
            set { _aASoftware = value; Changed("AASoftware"); }
        }

        [DefaultValue("C software")]
        public string CSoftware
        {
            get { return _cSoftware; }
            set { _cSoftware = value; Changed("CSoftware"); }
        }

        [DefaultValue("Construction lock with sauna schedule")]
        public string ConstructionLockWithSaunaSchedule
        {
            get { return _constructionLockWithSaunaSchedule; }
            set { _constructionLockWithSaunaSchedule = value; Changed("ConstructionLockWithSaunaSchedule"); }
        }

        [DefaultValue("D key")]
        public string DKey
        {
            get { return _dKey; }
            set { _dKey = value; Changed("DKey"); }
        }

        [DefaultValue("D software")]
        public string DSoftware
        {
            get { return _dSoftware; }
            set { _dSoftware = value; Changed("DSoftware"); }
        }

        [DefaultValue("Industrial key")]
        public string IndustrialKey
        {
            get { return _industrialKey; }
            set { _industrialKey = value; Changed("IndustrialKey"); }
        }

        [DefaultValue("Industrial lock")]
        public string IndustrialLock
        {
            get { return _industrialLock; }
            set { _industrialLock = value; Changed("IndustrialLock"); }
        }

        [DefaultValue("Industrial lock with sauna schedule")]
        public string IndustrialLockWithSaunaSchedule
        {
            get { return _industrialLockWithSaunaSchedule; }
            set { _industrialLockWithSaunaSchedule = value; Changed("IndustrialLockWithSaunaSchedule"); }
        }

        [DefaultValue("Key")]
        public string Key
        {
            get { return _key; }
            set { _key = value; Changed("Key"); }
        }

        [DefaultValue("Level 1 c key")]
        public string Level1CKey
        {
            get { return _level1CKey; }
            set { _level1CKey = value; Changed("Level1CKey"); }
        }

        [DefaultValue("Level 2 c key")]
        public string Level2CKey
        {
            get { return _level2CKey; }
            set { _level2CKey = value; Changed("Level2CKey"); }
        }

        [DefaultValue("Level 3 c key")]
        public string Level3CKey
        {
            get { return _level3CKey; }
            set { _level3CKey = value; Changed("Level3CKey"); }
        }

        [DefaultValue("Lock")]
        public string Lock
        {
            get { return _lock; }
            set { _lock = value; Changed("Lock"); }
        }

        [DefaultValue("Low cost programming device")]
        public string LowCostProgrammingDevice
        {
            get { return _lowCostProgrammingDevice; }
            set { _lowCostProgrammingDevice = value; Changed("LowCostProgrammingDevice"); }
        }

        [DefaultValue("Mobile PD")]
        public string MobilePD
        {
            get { return _mobilePD; }
            set { _mobilePD = value; Changed("MobilePD"); }
        }

        [DefaultValue("None")]
        public string None
        {
            get { return _none; }
            set { _none = value; Changed("None"); }
        }

        [DefaultValue("Normal key")]
        public string NormalKey
        {
            get { return _normalKey; }
            set { _normalKey = value; Changed("NormalKey"); }
        }

        [DefaultValue("Normal lock")]
        public string NormalLock
        {
            get { return _normalLock; }
            set { _normalLock = value; Changed("NormalLock"); }
        }

        [DefaultValue("Programming device")]
        public string ProgrammingDevice
        {
            get { return _programmingDevice; }
            set { _programmingDevice = value; Changed("ProgrammingDevice"); }
        }

        [DefaultValue("System key")]
        public string SystemKey
        {
            get { return _systemKey; }
            set { _systemKey = value; Changed("SystemKey"); }
        }

        [DefaultValue("Temporary key")]
        public string TemporaryKey
        {
            get { return _temporaryKey; }
            set { _temporaryKey = value; Changed("TemporaryKey"); }
        }

        [DefaultValue("Unknown")]
        public string Unknown
        {
            get { return _unknown; }
            set { _unknown = value; Changed("Unknown"); }
        }

        [DefaultValue("Wall PD")]
        public string WallPD
        {
            get { return _wallPD; }
            set { _wallPD = value; Changed("WallPD"); }
        }
    }
}
