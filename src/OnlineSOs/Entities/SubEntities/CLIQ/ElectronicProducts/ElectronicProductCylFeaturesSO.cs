using System.Runtime.Serialization;

namespace OnlineSOs.Entities.SubEntities.CLIQ.ElectronicProducts
{
    /// <summary>
    /// A new instance always has a motor info object, so its fields can be read without a null
    /// check. All flags start false.
    /// </summary>
    [DataContract]
    public class ElectronicProductCylFeaturesSO
    {
        public ElectronicProductCylFeaturesSO()
        {
            // Created here so that the fixed-length motor option arrays exist from the start.
            MotorInfo = new ElectronicProductMotorInfoSO();
        }

        /// <summary>
        /// Cylinder motor info
        /// </summary>
        [DataMember]
        public ElectronicProductMotorInfoSO MotorInfo;

        /// <summary>
        /// Activate or deactivate the support of large capacitor (DAFU94)
        /// </summary>
        [DataMember]
        public bool LoadBigCapTo2_7v;

        /// <summary>
        /// Activate or deactivate the support delay lock options (SGEJU94)
        /// </summary>
        [DataMember]
        public bool SupportDelayLockOptions;

        /// <summary>
        /// Activate or deactivate Electrical Closing (FAFU94)
        /// </summary>
        [DataMember]
        public bool ElectricalClosing;

        /// <summary>
        /// Has no summary. It is a flag that defaults to false like the others.
        /// </summary>
        [DataMember]
        public bool LockSaunaSchedule;

        /// <summary>
        /// Activation/deactivation of the sequence lock option, only relevant for products used to lock (withouth motor and latch)
        /// </summary>
        [DataMember]
        public bool SequenceLock;

        /// <summary>
        /// Use a short time for the sequence lock option
        /// </summary>
        [DataMember]
        public bool UseShortTimeSequenceLock;

        /// <summary>
        /// Activation of the key group for the sequence lock production
        /// </summary>
        [DataMember]
        public bool SequenceLockKeyGroup;

        /// <summary>
        /// El tiempo de bloqueo que tendrá cuando este en modo cerrado eléctrico
        /// </summary>
        [DataMember]
        public byte DelayLockTime;
    }
}
