using System.Runtime.Serialization;
using OnlineSOs.Enumerations.CLIQ.Programming;

namespace OnlineSOs.Entities.SubEntities.CLIQ.Programming
{
    [DataContract]
    public class CLIQProgrammingFirmwareInformationSO
    {
        public CLIQProgrammingFirmwareInformationSO()
        {
        }

        /// <summary>
        /// Defaults to the enum member whose value is zero.
        /// </summary>
        [DataMember]
        public CLIQProgrammingFirmwareDownloadedStatusSO DownloadedStatus;

        /// <summary>
        /// Electronic Product Function Code
        /// </summary>
        [DataMember]
        public byte BoardFCode;

        /// <summary>
        /// Electronic Product Application Code
        /// </summary>
        [DataMember]
        public byte BoardAACode;

        /// <summary>
        /// Electronic Product Flavor Code
        /// </summary>
        [DataMember]
        public ushort BoardFlavorCode;

        /// <summary>
        /// Electronic Product Firmware Major Version
        /// </summary>
        [DataMember]
        public byte BoardMajorVersion;

        /// <summary>
        /// Electronic Product Firmware Minor Version
        /// </summary>
        [DataMember]
        public byte BoardMinorVersion;

        /// <summary>
        /// Electronic Product Firmware Stamp
        /// </summary>
        [DataMember]
        public ushort BoardStamp;
    }
}
