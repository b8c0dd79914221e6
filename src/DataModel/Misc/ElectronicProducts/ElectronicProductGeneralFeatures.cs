/*
 * Holds general product settings: flags, three range-checked numbers and a nested CLIQSysLog
 * object, with Changed called with the property name on each edit. Out-of-range numbers are
 * dropped silently and the old value is kept, yet Changed is still called. A change inside the
 * CLIQSysLog object that the constructor created is forwarded as a "CLIQSysLog" change. Clone and
 * CopyTo transfer every flag and number through the setters, so the checks run again on the
 * receiving side. Neither of them transfers the nested CLIQSysLog object.
 */
namespace DataModel.Misc.ElectronicProducts
{
    using global::System.ComponentModel;

    using Interfaces.Entities.ElectronicProducts;
    using Interfaces.Entities.ElectronicProducts.ElectronicProductsFeatures;
    using Utilities;

    public class ElectronicProductGeneralFeatures : PropertyChangedNotifierSource, IElectronicProductGeneralFeatures
    {
        private ICLIQSysLog _CLIQSysLog;
        /// <summary>
        /// HandleLogicalGroups and SupportCLIQGO start true, and ShutdownTimeOut starts at 3, a
        /// value that passes its own setter check. All other fields start false or 0.
        /// </summary>
        private bool _HandleLogicalGroups = true;
        private bool _WriteToFlashAfterBigCapLoading;
        private bool _SupportCLIQGO = true;
        private int _ComponentAssembled;
        private short _ShutdownTimeOut = 3;
        private bool _AuditTrailUsePermited;
        private bool _NATIndexActivated;
        private int _AuditRepeatTime;
        private bool _RecordingInAuditTrailActivated;
        private bool _BuzzerActivated;
        private bool _LEDOperationActivated;
        private bool _AutomaticDSTAdjustment;
        private bool _CloseEventRecordingInAuditTrail;
        private bool _RequireOnlineOpen;
        private bool _OnlineOpenOverrideCredentials;

        public ElectronicProductGeneralFeatures()
        {
            // Only this constructor subscribes to a CLIQSysLog object, and the handler stays on
            // that first object for the life of this instance.
            _CLIQSysLog = new CLIQSysLog();
            _CLIQSysLog.OnChanged += OnCLIQSysLogChanged;
        }


        public ICLIQSysLog CLIQSysLog
        {
            get
            {
                return _CLIQSysLog;
            }
            // This setter neither detaches the handler from the old object nor attaches one to the
            // new value. As a result, edits inside an assigned object do not raise "CLIQSysLog",
            // while edits inside the constructor's object still do.
            set
            {
                _CLIQSysLog = value;
                Changed("CLIQSysLog");
            }
        }

        public bool HandleLogicalGroups
        {
            get
            {
                return _HandleLogicalGroups;
            }
            set
            {
                _HandleLogicalGroups = value;
                Changed("HandleLogicalGroups");
            }
        }

        public bool WriteToFlashAfterBigCapLoading
        {
            get
            {
                return _WriteToFlashAfterBigCapLoading;
            }
            set
            {
                _WriteToFlashAfterBigCapLoading = value;
                Changed("WriteToFlashAfterBigCapLoading");
            }
        }

        public bool SupportCLIQGO
        {
            get
            {
                return _SupportCLIQGO;
            }
            set
            {
                _SupportCLIQGO = value;
                Changed("SupportCLIQGO");
            }
        }

        public int ComponentAssembled
        {
            get
            {
                return _ComponentAssembled;
            }
            set
            {
                // Accepts 0 to 255. For example, 300 or -1 leaves the previous value in place, but
                // Changed is still called, so listeners re-read an unchanged value.
                if (value >= 0 && value <= 255)
                {
                    _ComponentAssembled = value;
                }
                Changed("ComponentAssembled");
            }
        }

        public short ShutdownTimeOut
        {
            get
            {
                return _ShutdownTimeOut;
            }
            set
            {
                // Accepts the multiples of 3 from 0 to 765, which is 256 values. For example, 9 is
                // stored, 10 fails the modulo test, and -3 passes the modulo test but fails the
                // lower bound. Rejected input keeps the old value, which starts at 3.
                if (value % 3 == 0 && value >= 0 && value <= 765)
                {
                    _ShutdownTimeOut = value;
                }
                Changed("ShutdownTimeOut");
            }
        }

        public bool AuditTrailUsePermited
        {
            get
            {
                return _AuditTrailUsePermited;
            }
            set
            {
                _AuditTrailUsePermited = value;
                Changed("AuditTrailUsePermited");
            }
        }

        public bool NATIndexActivated
        {
            get
            {
                return _NATIndexActivated;
            }
            set
            {
                _NATIndexActivated = value;
                Changed("NATIndexActivated");
            }
        }

        public int AuditRepeatTime
        {
            get
            {
                return _AuditRepeatTime;
            }
            set
            {
                // The upper test can never fail for an int, so only negative values are rejected;
                // 0 is accepted.
                if (value >= 0 && value <= int.MaxValue)
                {
                    _AuditRepeatTime = value;
                }
                Changed("AuditRepeatTime");
            }
        }

        public bool RecordingInAuditTrailActivated
        {
            get
            {
                return _RecordingInAuditTrailActivated;
            }
            set
            {
                _RecordingInAuditTrailActivated = value;
                Changed("RecordingInAuditTrailActivated");
            }
        }

        public bool BuzzerActivated
        {
            get
            {
                return _BuzzerActivated;
            }
            set
            {
                _BuzzerActivated = value;
                Changed("BuzzerActivated");
            }
        }

        public bool LEDOperationActivated
        {
            get
            {
                return _LEDOperationActivated;
            }
            set
            {
                _LEDOperationActivated = value;
                Changed("LEDOperationActivated");
            }
        }

        public bool AutomaticDSTAdjustment
        {
            get
            {
                return _AutomaticDSTAdjustment;
            }
            set
            {
                _AutomaticDSTAdjustment = value;
                Changed("AutomaticDSTAdjustment");
            }
        }

        public bool CloseEventRecordingInAuditTrail
        {
            get
            {
                return _CloseEventRecordingInAuditTrail;
            }
            set
            {
                _CloseEventRecordingInAuditTrail = value;
                Changed("CloseEventRecordingInAuditTrail");
            }
        }
        /// <summary>
        /// Handlers added through the interface event go onto PropertyChanged, so they also receive
        /// the forwarded "CLIQSysLog" notifications.
        /// </summary>
        event PropertyChangedEventHandler IElectronicProductGeneralFeatures.OnChanged
        {
            add { PropertyChanged += value; }
            remove { PropertyChanged -= value; }
        }

        public bool RequireOnlineOpen
        {
            get
            {
                return _RequireOnlineOpen;
            }
            set
            {
                _RequireOnlineOpen = value;
                Changed("RequireOnlineOpen");
            }
        }

        public bool OnlineOpenOverrideCredentials
        {
            get
            {
                return _OnlineOpenOverrideCredentials;
            }
            set
            {
                _OnlineOpenOverrideCredentials = value;
                Changed("OnlineOpenOverrideCredentials");
            }
        }

        public IElectronicProductGeneralFeatures Clone()
        {
            // The initializer runs the setters in the listed order, so the range checks run again
            // and pass, because the source values already passed them. CLIQSysLog is not listed,
            // so the clone keeps the fresh object and subscription from its own constructor.
            return new ElectronicProductGeneralFeatures
            {
                HandleLogicalGroups = HandleLogicalGroups,
                WriteToFlashAfterBigCapLoading = WriteToFlashAfterBigCapLoading,
                SupportCLIQGO = SupportCLIQGO,
                ComponentAssembled = ComponentAssembled,
                ShutdownTimeOut = ShutdownTimeOut,
                AuditTrailUsePermited = AuditTrailUsePermited,
                NATIndexActivated = NATIndexActivated,
                AuditRepeatTime = AuditRepeatTime,
                RecordingInAuditTrailActivated = RecordingInAuditTrailActivated,
                BuzzerActivated = BuzzerActivated,
                LEDOperationActivated = LEDOperationActivated,
                AutomaticDSTAdjustment = AutomaticDSTAdjustment,
                CloseEventRecordingInAuditTrail = CloseEventRecordingInAuditTrail,
                OnlineOpenOverrideCredentials = OnlineOpenOverrideCredentials,
                RequireOnlineOpen = RequireOnlineOpen
            };
        }

        /// <summary>
        /// Mirrors Clone field for field, again without CLIQSysLog, so the target's log object is
        /// left as it was. A null target throws at the first assignment.
        /// </summary>
        public void CopyTo(IElectronicProductGeneralFeatures target)
        {
            target.HandleLogicalGroups = HandleLogicalGroups;
            target.WriteToFlashAfterBigCapLoading = WriteToFlashAfterBigCapLoading;
            target.SupportCLIQGO = SupportCLIQGO;
            target.ComponentAssembled = ComponentAssembled;
            target.ShutdownTimeOut = ShutdownTimeOut;
            target.AuditTrailUsePermited = AuditTrailUsePermited;
            target.NATIndexActivated = NATIndexActivated;
            target.AuditRepeatTime = AuditRepeatTime;
            target.RecordingInAuditTrailActivated = RecordingInAuditTrailActivated;
            target.BuzzerActivated = BuzzerActivated;
            target.LEDOperationActivated = LEDOperationActivated;
            target.AutomaticDSTAdjustment = AutomaticDSTAdjustment;
            target.CloseEventRecordingInAuditTrail = CloseEventRecordingInAuditTrail;
            target.OnlineOpenOverrideCredentials = OnlineOpenOverrideCredentials;
            target.RequireOnlineOpen = RequireOnlineOpen;
        }

        /// <summary>
        /// Sender and e are ignored, so whatever changed inside the log object is reported under
        /// the single name "CLIQSysLog".
        /// </summary>
        private void OnCLIQSysLogChanged(object sender, PropertyChangedEventArgs e)
        {

            Changed("CLIQSysLog");
        }
    }
}
