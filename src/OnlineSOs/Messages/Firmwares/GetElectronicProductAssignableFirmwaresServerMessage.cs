/*
 * Serializable request that pairs an access token with a company code and a firmware type,
 * matching the assignable bootloader request in shape.
 */
using System.Runtime.Serialization;
using OnlineSOs.Enumerations.ElectronicProducts.Firmwares;
using OnlineSOs.Enumerations.General;

namespace OnlineSOs.Messages.Firmwares
{
    [DataContract]
    public class GetElectronicProductAssignableFirmwaresServerMessage
    {
        [DataMember]
        public string AccessToken { get; set; }
        [DataMember]
        public AACompanyCodeSO AACompany { get; set; }
        [DataMember]
        public FirmwareTypeSO FirmwareType { get; set; }
    }
}
