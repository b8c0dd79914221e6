using System.Runtime.Serialization;

namespace OnlineSOs.Entities.SubEntities.CLIQ.Programming
{
    /// <summary>
    /// Adds the remote PD details to the base programming fields, which are serialized as well.
    /// </summary>
    [DataContract]
    public class CLIQRemotePDProgrammingInformationSO : CLIQBaseProgrammingInformationSO
    {
        public CLIQRemotePDProgrammingInformationSO()
        {
        }

        /// <summary>
        /// MAC Address of remote PD
        /// </summary>
        [DataMember]
        public string MACAddress { get; set; }

        /// <summary>
        /// Serial Number from Remote PD (matches the label on the device)
        /// </summary>
        [DataMember]
        public string SerialNumber { get; set; }

        /// <summary>
        /// Whether alternative FCodes were used in firmware programming
        /// </summary>
        [DataMember]
        public bool AlternativeFCodesUsed { get; set; }
    }
}
