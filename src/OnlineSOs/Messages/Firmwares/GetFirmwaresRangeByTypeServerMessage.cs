/*
 * Serializable request for firmwares of one type between RangeFrom and RangeTo, along with the
 * access token.
 */
using System.Runtime.Serialization;

using OnlineSOs.Enumerations.ElectronicProducts.Firmwares;

namespace OnlineSOs.Messages.Firmwares
{
    [DataContract]
    public class GetFirmwaresRangeByTypeServerMessage
    {
        [DataMember]
        public string AccessToken { get; set; }
        [DataMember]
        public FirmwareTypeSO FirmwareType { get; set; }
        [DataMember]
        public int RangeFrom { get; set; }
        [DataMember]
        public int RangeTo { get; set; }
    }
}
