/*
 * Serializable request that carries only the caller's access token and no bootloader type.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Bootloaders
{
    [DataContract]
    public class GetBootloadersSummaryByTypeServerMessage
    {
        [DataMember]
        public string AccessToken { get; set; }
    }
}
