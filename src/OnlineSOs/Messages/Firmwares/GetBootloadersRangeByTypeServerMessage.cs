/*
 * Serializable request for bootloaders of one type between RangeFrom and RangeTo, with the access
 * token. It sits in the Firmwares namespace.
 */
using System.Runtime.Serialization;
using OnlineSOs.Enumerations.Bootloaders;

namespace OnlineSOs.Messages.Firmwares
{
    [DataContract]
    public class GetBootloadersRangeByTypeServerMessage
    {
        [DataMember]
        public string AccessToken { get; set; }
        [DataMember]
        public BootloaderSOType BootloaderType { get; set; }
        [DataMember]
        public int RangeFrom { get; set; }
        [DataMember]
        public int RangeTo { get; set; }
    }
}
