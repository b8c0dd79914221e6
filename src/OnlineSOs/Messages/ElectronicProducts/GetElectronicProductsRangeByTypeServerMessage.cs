/*
 * Data-contract request for electronic products of one type between RangeFrom and RangeTo; without
 * a constructor, both bounds start at zero and the token at null.
 */
using OnlineSOs.Enumerations.CLIQ.ElectronicProducts;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.ElectronicProducts
{
    [DataContract]
    public class GetElectronicProductsRangeByTypeServerMessage
    {
        [DataMember]
        public int RangeFrom { get; set; }

        [DataMember]
        public int RangeTo { get; set; }

        [DataMember]
        public string AccessToken { get; set; }

        [DataMember]
        public ElectronicProductTypeSO ElectronicProductType { get; set; }
    }
}
