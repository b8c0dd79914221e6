/*
 * Data-contract request for one electronic product by integer ID, carrying only an access token.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.ElectronicProducts
{
    [DataContract]
    public class GetElectronicProductByIDServerMessage
    {
        [DataMember]
        public string AccessToken { get; set; }

        [DataMember]
        public int IDElectronicProduct { get; set; }
    }
}
