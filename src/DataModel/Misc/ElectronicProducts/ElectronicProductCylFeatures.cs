/*
 * Holds a set of feature flags, a byte delay and a nested motor info object, and calls Changed
 * with the property name on every edit. The constructor creates the motor info and subscribes to
 * it, so any change inside it is reported as a "MotorInfo" change on the owner. The MotorInfo
 * setter keeps that subscription on whichever object is current. Clone and CopyTo push every value
 * through the public setters, so the receiving object raises a change for each property. The motor
 * info object is shared by reference rather than duplicated.
 */
namespace DataModel.Misc.ElectronicProducts
{
    using global::System.ComponentModel;

    using Interfaces.Entities.ElectronicProducts.ElectronicProductsFeatures;
    using Interfaces.Entities.Misc.ElectronicProducts;
    using Utilities;

    public class ElectronicProductCylFeatures : PropertyChangedNotifierSource, IElectronicProductCylFeatures
    {
        private IElectronicProductMotorInfo _MotorInfo;
        private bool _LoadBigCapTo2_7v;
        private bool _SupportDelayLockOptions;
        /// <summary>
        /// Starts true. Every other flag starts false and DelayLockTime starts at 0.
        /// </summary>
        private bool _ElectricalClosing = true;
        private bool _LockSaunaSchedule;
        private bool _SequenceLock;
        private bool _UseShortTimeSequenceLock;
        private bool _SequenceLockKeyGroup;
        private byte _DelayLockTime;

        public ElectronicProductCylFeatures()
        {
            // Each instance starts with its own motor info and a handler on it, so MotorInfo is
            // non-null until someone assigns null.
            _MotorInfo = new ElectronicProductMotorInfo();
            _MotorInfo.OnChanged += OnMotorInfoChanged;
        }


        public IElectronicProductMotorInfo MotorInfo
        {
            get
            {
                return _MotorInfo;
            }
            // Replacing the motor info moves the subscription: the previous object is detached,
            // and edits inside the new object raise a "MotorInfo" change here.
            set
            {
                // A null value is accepted. Nothing is subscribed in that case, and the next
                // assignment skips the detach step.
                if (_MotorInfo != null)
                {
                    _MotorInfo.OnChanged -= OnMotorInfoChanged;
                }
                _MotorInfo = value;
                if (_MotorInfo != null)
                {
                    _MotorInfo.OnChanged += OnMotorInfoChanged;
                }
                // Assigning the same object again detaches and then reattaches the handler, so it
                // stays subscribed exactly once, and Changed is still called.
                Changed("MotorInfo");
            }
        }

        public bool LoadBigCapTo2_7v
        {
            get
            {
                return _LoadBigCapTo2_7v;
            }
            // Like every plain setter here, this stores the value without validation and calls
            // Changed even when the value is unchanged.
            set
            {
                _LoadBigCapTo2_7v = value;
                Changed("LoadBigCapTo2_7v");
            }
        }

        public bool SupportDelayLockOptions
        {
            get
            {
                return _SupportDelayLockOptions;
            }
            set
            {
                _SupportDelayLockOptions = value;
                Changed("SupportDelayLockOptions");
            }
        }
        /// <summary>
        /// Handlers added through the interface event go onto PropertyChanged, so they receive the
        /// same notifications, including the forwarded "MotorInfo" ones.
        /// </summary>
        event PropertyChangedEventHandler IElectronicProductCylFeatures.OnChanged
        {
            add { PropertyChanged += value; }
            remove { PropertyChanged -= value; }
        }

        public bool ElectricalClosing
        {
            get
            {
                return _ElectricalClosing;
            }
            set
            {
                _ElectricalClosing = value;
                Changed("ElectricalClosing");
            }
        }

        public bool LockSaunaSchedule
        {
            get
            {
                return _LockSaunaSchedule;
            }
            set
            {
                _LockSaunaSchedule = value;
                Changed("LockSaunaSchedule");
            }
        }

        public bool SequenceLock
        {
            get
            {
                return _SequenceLock;
            }
            set
            {
                _SequenceLock = value;
                Changed("SequenceLock");
            }
        }

        public bool UseShortTimeSequenceLock
        {
            get
            {
                return _UseShortTimeSequenceLock;
            }
            set
            {
                _UseShortTimeSequenceLock = value;
                Changed("UseShortTimeSequenceLock");
            }
        }

        public bool SequenceLockKeyGroup
        {
            get
            {
                return _SequenceLockKeyGroup;
            }
            set
            {
                _SequenceLockKeyGroup = value;
                Changed("SequenceLockKeyGroup");
            }
        }

        public byte DelayLockTime
        {
            get
            {
                return _DelayLockTime;
            }
            set
            {
                // The byte type alone limits this to 0 to 255; no other check is made.
                _DelayLockTime = value;
                Changed("DelayLockTime");
            }
        }

        /// <summary>
        /// After this returns, the original and the copy hold the same motor info object and both
        /// listen to it, so one edit inside it raises "MotorInfo" on both.
        /// </summary>
        public IElectronicProductCylFeatures Clone()
        {
            var features = new ElectronicProductCylFeatures();

            // The copy's own motor info, created in its constructor, is replaced here, and that
            // replaced object no longer reports its changes to the copy.
            features.MotorInfo = MotorInfo;
            features.LoadBigCapTo2_7v = LoadBigCapTo2_7v;
            features.SupportDelayLockOptions = SupportDelayLockOptions;
            features.ElectricalClosing = ElectricalClosing;
            features.LockSaunaSchedule = LockSaunaSchedule;
            features.SequenceLock = SequenceLock;
            features.UseShortTimeSequenceLock = UseShortTimeSequenceLock;
            features.SequenceLockKeyGroup = SequenceLockKeyGroup;
            features.DelayLockTime = DelayLockTime;

            return features;
        }

        /// <summary>
        /// When target is this class, its MotorInfo setter moves the target's subscription onto
        /// this object's motor info, so the two then share it. A null target throws at the first
        /// assignment.
        /// </summary>
        public void CopyTo(IElectronicProductCylFeatures target)
        {
            target.MotorInfo = MotorInfo;
            target.LoadBigCapTo2_7v = LoadBigCapTo2_7v;
            target.SupportDelayLockOptions = SupportDelayLockOptions;
            target.ElectricalClosing = ElectricalClosing;
            target.LockSaunaSchedule = LockSaunaSchedule;
            target.SequenceLock = SequenceLock;
            target.UseShortTimeSequenceLock = UseShortTimeSequenceLock;
            target.SequenceLockKeyGroup = SequenceLockKeyGroup;
            target.DelayLockTime = DelayLockTime;
        }

        /// <summary>
        /// Sender and e are ignored, so listeners learn only that something inside MotorInfo
        /// changed, not which property.
        /// </summary>
        private void OnMotorInfoChanged(object sender, PropertyChangedEventArgs e)
        {

            Changed("MotorInfo");
        }
    }
}
