/*
 * Serializable request that carries only an access token and no firmware type.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Firmwares
{
    [DataContract]
    public class GetFirmwaresSummaryByTypeServerMessage
    {
        [DataMember]
        public string AccessToken { get; set; }
    }
}
