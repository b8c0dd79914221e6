using System.Runtime.Serialization;

namespace OnlineSOs.Entities.SubEntities.CLIQ.ElectronicProducts
{
    /// <summary>
    /// A new instance always has a syslog settings object, while every other flag is false and
    /// every number is zero.
    /// </summary>
    [DataContract]
    public class ElectronicProductGeneralFeaturesSO
    {
        public ElectronicProductGeneralFeaturesSO()
        {
            // Created here so that syslog fields can be set without a null check.
            CLIQSysLog = new CLIQSysLogSO();
        }

        /// <summary>
        /// Activate or deactivate the support of logical groups (CLIQGO)
        /// </summary>
        [DataMember]
        public bool HandleLogicalGroups;

        /// <summary>
        /// Activate or deactivate the writing of info to the flash after large capacitor is loaded (LOAKReport events)
        /// </summary>
        [DataMember]
        public bool WriteToFlashAfterBigCapLoading;

        [DataMember]
        public CLIQSysLogSO CLIQSysLog;

        /// <summary>
        /// Activate or deactivate support of CLIQ GO in cylinders
        /// </summary>
        [DataMember]
        public bool SupportCLIQGO;

        /// <summary>
        /// Indica los componentes que lleva montado el producto electrónico. Puede ser: 
        /// Motor + Mangueta (indica NEMO5.0)
        /// Motor (indica NEMO1.5)
        /// Ninguno, puede ser motor en dirección anti horaria.
        /// </summary>
        [DataMember]
        public int ComponentAssembled;

        /// <summary>
        /// Has no summary. It is a short, so the range is -32768 to 32767.
        /// </summary>
        [DataMember]
        public short ShutdownTimeOut;

        /// <summary>
        /// Boolean that specifies if the electronic product can use the Audit Trail functionality
        /// </summary>
        [DataMember]
        public bool AuditTrailUsePermited;

        /// <summary>
        /// Specifies whether the NAT Index is being used.
        /// </summary>
        [DataMember]
        public bool NATIndexActivated;

        /// <summary>
        /// Has no summary. It defaults to zero.
        /// </summary>
        [DataMember]
        public int AuditRepeatTime;

        [DataMember]
        public bool RecordingInAuditTrailActivated;

        /// <summary>
        /// Booleano que indica si se activa la condificación del CLIQ Buzzer
        /// </summary>
        [DataMember]
        public bool BuzzerActivated;

        /// <summary>
        /// Booleano que indica si se activa el led de operación
        /// </summary>
        [DataMember]
        public bool LEDOperationActivated;

        /// <summary>
        /// Booleano que indica si se activa la actualización automática del cambio de hora de verano/invierno
        /// </summary>
        [DataMember]
        public bool AutomaticDSTAdjustment;

        [DataMember]
        public bool CloseEventRecordingInAuditTrail;

        /// <summary>
        /// Activa o desactiva el comportamiento del cliq en la autorización online, si se activa se requiere que siempre exista llamada remota a la UL.
        /// </summary>
        [DataMember]
        public bool RequireOnlineOpen;

        /// <summary>
        /// Activa o desactiva las credenciales extra en la autorización online.
        /// </summary>
        [DataMember]
        public bool OnlineOpenOverrideCredentials;
    }
}
