/*
 * Request with a public IDFirmware field next to the AccessToken property; both are serialized.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Firmwares
{
    [DataContract]
    public class GetFirmwareByIDServerMessage
    {
        [DataMember]
        public int IDFirmware;
        [DataMember]
        public string AccessToken { get; set; }
    }
}
