using System.Runtime.Serialization;
using OnlineSOs.Enumerations.ElectronicProducts.Firmwares;

namespace OnlineSOs.Entities.SubEntities.CLIQ.ElectronicProducts.Firmwares
{
    /// <summary>
    /// No constructor, so every flag is false and RemotePDOptions is the enum member whose value is
    /// zero.
    /// </summary>
    [DataContract]
    public class FirmwareFeaturesSO
    {
        /// <summary>
        /// Boolean that specifies if firmware/driver supports alternative F/C codes for RemotePD IP Addresses
        /// </summary>
        [DataMember]
        public bool SupportRemotePDAlternativeFCodes;

        /// <summary>
        /// Boolean that specifies if firmware/driver is unreleased
        /// </summary>
        [DataMember]
        public bool Unreleased;

        /// <summary>
        /// Support of CLIQ GO (logical groups) for cylinders
        /// </summary>
        [DataMember]
        public bool SupportCLIQGO;

        /// <summary>
        /// Boolean that specifies if firmware/driver is for CLIQ Connect keys
        /// </summary>
        [DataMember]
        public bool ForCLIQConnectKeys;

        /// <summary>
        /// Type of RemotePD Options
        /// </summary>
        [DataMember]
        public RemotePDOptionsTypeSO RemotePDOptions;
    }
}
