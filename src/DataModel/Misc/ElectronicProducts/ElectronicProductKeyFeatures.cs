/*
 * Holds key settings: flags, bounded counts and delays, battery values, a byte and an optional
 * pairing mode, with Changed called with the property name on each edit. Several numeric setters
 * drop out-of-range input silently while still calling Changed. ForCLIQConnectKeys is the one
 * setter with a side effect: switching it on or off also sets PairingMode. Because of that, the
 * order in which the two are assigned matters, notably in Clone. Unlike the other two feature
 * classes, this one has no nested object and no CopyTo.
 */
namespace DataModel.Misc.ElectronicProducts
{
    using global::System.ComponentModel;

    using Interfaces.Entities.ElectronicProducts.ElectronicProductsFeatures;
    using OnlineSOs.Enumerations.ElectronicProducts;
    using Utilities;

    public class ElectronicProductKeyFeatures : PropertyChangedNotifierSource, IElectronicProductKeyFeatures
    {
        private bool _quartz;
        private bool _scheduleOverMidNight;
        private int _qtyTimeWindows;
        private bool _handleExpirationRights;
        private short _keyHardTry;
        private short _goodIndicationDelay;
        private short _badIndicationDelay;
        private short _batteryNoLoadIsDriven;
        private short _batteryDrivingLoad;
        /// <summary>
        /// Starts true. Every other field starts false or 0, and the pairing mode starts null.
        /// </summary>
        private bool _circularNormalAuditTrail = true;
        private bool _verboseNat;
        private byte _externalMemory;
        private bool _forCliqConnectKeys;
        private bool _keyTimeResetAtEveryPor;
        /// <summary>
        /// Null means no pairing mode; ForCLIQConnectKeys sets it back to null when switched off.
        /// </summary>
        private PairingMode? _pairingMode;

        public bool Quartz
        {
            get
            {
                return _quartz;
            }
            set
            {
                _quartz = value;
                Changed("Quartz");
            }
        }

        public bool ScheduleOverMidNight
        {
            get
            {
                return _scheduleOverMidNight;
            }
            set
            {
                _scheduleOverMidNight = value;
                Changed("ScheduleOverMidNight");
            }
        }

        public int QtyTimeWindows
        {
            get
            {
                return _qtyTimeWindows;
            }
            set
            {
                // Values outside 0 to 255, such as 256 or -1, are ignored: the old value stays and
                // Changed is still called.
                if (value >= 0 && value <= 255)
                {
                    _qtyTimeWindows = value;
                }
                Changed("QtyTimeWindows");
            }
        }

        public bool HandleExpirationRights
        {
            get
            {
                return _handleExpirationRights;
            }
            set
            {
                _handleExpirationRights = value;
                Changed("HandleExpirationRights");
            }
        }

        public short KeyHardTry
        {
            get
            {
                return _keyHardTry;
            }
            set
            {
                // The short is held to 0 to 255 the same way, so 300 is ignored.
                if (value >= 0 && value <= 255)
                {
                    _keyHardTry = value;
                }
                Changed("KeyHardTry");
            }
        }

        public short GoodIndicationDelay
        {
            get
            {
                return _goodIndicationDelay;
            }
            set
            {
                // 32767 is short.MaxValue, so only negatives are rejected; -1 keeps the old value.
                if (value >= 0 && value <= 32767)
                {
                    _goodIndicationDelay = value;
                }
                Changed("GoodIndicationDelay");
            }
        }

        public short BadIndicationDelay
        {
            get
            {
                return _badIndicationDelay;
            }
            set
            {
                // Same rule as GoodIndicationDelay: only negative values are rejected.
                if (value >= 0 && value <= 32767)
                {
                    _badIndicationDelay = value;
                }
                Changed("BadIndicationDelay");
            }
        }

        public short BatteryNoLoadIsDriven
        {
            get
            {
                return _batteryNoLoadIsDriven;
            }
            set
            {
                // Both battery values take any short, negatives included, without checks.
                _batteryNoLoadIsDriven = value;
                Changed("BatteryNoLoadIsDriven");
            }
        }

        public short BatteryDrivingLoad
        {
            get
            {
                return _batteryDrivingLoad;
            }
            set
            {
                _batteryDrivingLoad = value;
                Changed("BatteryDrivingLoad");
            }
        }

        public bool CircularNormalAuditTrail
        {
            get
            {
                return _circularNormalAuditTrail;
            }
            set
            {
                _circularNormalAuditTrail = value;
                Changed("CircularNormalAuditTrail");
            }
        }

        public bool VerboseNAT
        {
            get
            {
                return _verboseNat;
            }
            set
            {
                _verboseNat = value;
                Changed("VerboseNAT");
            }
        }

        public PairingMode? PairingMode
        {
            get
            {
                return _pairingMode;
            }
            // Set directly, this does not touch ForCLIQConnectKeys, so the flag can be true while
            // the mode is null.
            set
            {
                _pairingMode = value;
                Changed("PairingMode");
            }
        }

        public byte ExternalMemory
        {
            get
            {
                return _externalMemory;
            }
            set
            {
                _externalMemory = value;
                Changed("ExternalMemory");
            }
        }

        public bool ForCLIQConnectKeys
        {
            get
            {
                return _forCliqConnectKeys;
            }
            set
            {
                // Only a real transition changes PairingMode: false to true chooses AvgDir, true
                // to false clears it, and setting the current value again leaves it alone.
                // PairingMode is assigned first, so its change is raised before the
                // "ForCLIQConnectKeys" one.
                if (value && !_forCliqConnectKeys)
                {
                    PairingMode = OnlineSOs.Enumerations.ElectronicProducts.PairingMode.AvgDir;
                }
                else if (!value && _forCliqConnectKeys)
                {
                    PairingMode = null;
                }

                _forCliqConnectKeys = value;
                Changed("ForCLIQConnectKeys");
            }
        }

        public bool KeyTimeResetAtEveryPOR
        {
            get
            {
                return _keyTimeResetAtEveryPor;
            }
            set
            {
                _keyTimeResetAtEveryPor = value;
                Changed("KeyTimeResetAtEveryPOR");
            }
        }
        /// <summary>
        /// Handlers added through the interface event go onto PropertyChanged and receive every
        /// notification above, including the PairingMode change caused by ForCLIQConnectKeys.
        /// </summary>
        event PropertyChangedEventHandler IElectronicProductKeyFeatures.OnChanged
        {
            add { PropertyChanged += value; }
            remove { PropertyChanged -= value; }
        }

        public IElectronicProductKeyFeatures Clone()
        {
            // The assignments run in order through the setters. The range-checked values pass
            // again because they already passed in the source. ForCLIQConnectKeys comes before
            // PairingMode, so when it is true its false-to-true switch first puts AvgDir in the
            // new object. The later PairingMode assignment then overwrites that value. For
            // example, a source with the flag true and a null mode yields a clone with a null
            // mode. With the two assignments reversed, that clone would end with AvgDir.
            return new ElectronicProductKeyFeatures
            {
                Quartz = Quartz,
                ScheduleOverMidNight = ScheduleOverMidNight,
                QtyTimeWindows = QtyTimeWindows,
                HandleExpirationRights = HandleExpirationRights,
                KeyHardTry = KeyHardTry,
                GoodIndicationDelay = GoodIndicationDelay,
                BadIndicationDelay = BadIndicationDelay,
                BatteryNoLoadIsDriven = BatteryNoLoadIsDriven,
                BatteryDrivingLoad = BatteryDrivingLoad,
                CircularNormalAuditTrail = CircularNormalAuditTrail,
                VerboseNAT = VerboseNAT,
                ExternalMemory = ExternalMemory,
                ForCLIQConnectKeys = ForCLIQConnectKeys,
                KeyTimeResetAtEveryPOR = KeyTimeResetAtEveryPOR,
                PairingMode = PairingMode
            };
        }
    }
}
