/*
 * Serializable request that carries an access token and a company code. Unlike the bootloader
 * variant, it has no type member.
 */
using System.Runtime.Serialization;
using OnlineSOs.Enumerations.General;

namespace OnlineSOs.Messages.Downloaders
{
    [DataContract]
    public class GetElectronicProductAssignableDownloadersServerMessage
    {
        [DataMember]
        public string AccessToken { get; set; }
        [DataMember]
        public AACompanyCodeSO AACompany { get; set; }
    }
}
