/*
 * Serializable request that pairs an access token with a company code and a bootloader type. No
 * constructor sets defaults, so the enums start at their zero values and the token at null.
 */
using System.Runtime.Serialization;
using OnlineSOs.Enumerations.Bootloaders;
using OnlineSOs.Enumerations.General;

namespace OnlineSOs.Messages.Bootloaders
{
    [DataContract]
    public class GetElectronicProductAssignableBootloadersServerMessage
    {
        [DataMember]
        public string AccessToken { get; set; }
        [DataMember]
        public AACompanyCodeSO AACompany { get; set; }
        [DataMember]
        public BootloaderSOType BootloaderType { get; set; }
    }
}
