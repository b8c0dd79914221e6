/*
 * Data-contract request whose only member is the access token.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.ElectronicProducts
{
    [DataContract]
    public class GetElectronicProductsSummaryByTypeServerMessage
    {
        [DataMember]
        public string AccessToken { get; set; }
    }
}
