using System.Runtime.Serialization;
using OnlineSOs.Enumerations.ElectronicProducts;

namespace OnlineSOs.Entities.SubEntities.CLIQ.ElectronicProducts
{
    /// <summary>
    /// The class has no constructor, so every flag is false, every number is zero and PairingMode
    /// is null until set.
    /// </summary>
    [DataContract]
    public class ElectronicProductKeyFeaturesSO
    {
        /// <summary>
        /// Boolean that specifies if Key has Quartz
        /// </summary>
        [DataMember]
        public bool Quartz;

        /// <summary>
        /// Boolean that specifies if Key has a Schedule that spans between midnight
        /// </summary>
        [DataMember]
        public bool ScheduleOverMidNight;

        /// <summary>
        /// Quantity of time windows the key can store
        /// </summary>
        [DataMember]
        public int QtyTimeWindows;

        /// <summary>
        /// Boolean that specifies if expiration rights should be checked/handled when processing AT
        /// </summary>
        [DataMember]
        public bool HandleExpirationRights;

        /// <summary>
        /// Key Hard try
        /// </summary>
        [DataMember]
        public short KeyHardTry;

        /// <summary>
        /// Delay indication (ms) when no buzzer and access is granted
        /// </summary>
        [DataMember]
        public short GoodIndicationDelay;

        /// <summary>
        /// Delay indication (ms) when no buzzer and access is denied
        /// </summary>
        [DataMember]
        public short BadIndicationDelay;

        /// <summary>
        /// Valor en mV cuando la batería comienza a bajar
        /// </summary>
        [DataMember]
        public short BatteryNoLoadIsDriven;

        /// <summary>
        /// Cuanto va a bajar cuando se comunique
        /// </summary>
        [DataMember]
        public short BatteryDrivingLoad;

        /// <summary>
        /// Boolean that specifies if NAT should be circular
        /// </summary>
        [DataMember]
        public bool CircularNormalAuditTrail;

        /// <summary>
        /// Boolean that specifies if verbose version of the NAT
        /// </summary>
        [DataMember]
        public bool VerboseNAT;

        /// <summary>
        /// External memory activation code
        /// </summary>
        [DataMember]
        public byte ExternalMemory;

        /// <summary>
        /// Boolean that specifies if this is a firmware for CLIQ Connect keys
        /// </summary>
        [DataMember]
        public bool ForCLIQConnectKeys;

        /// <summary>
        /// Whether time is to be reset by binary in key at every card insertion
        /// </summary>
        [DataMember]
        public bool KeyTimeResetAtEveryPOR;

        /// <summary>
        /// Indicates whether the key implements the early version of ANSI pairing.
        /// </summary>
        [DataMember]
        public PairingMode? PairingMode;
    }
}
