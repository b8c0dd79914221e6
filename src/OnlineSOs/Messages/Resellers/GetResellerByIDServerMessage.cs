/*
 * Request data holding an AccessToken and one IDReseller.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Resellers
{
    [DataContract]
    public class GetResellerByIDServerMessage
    {
        [DataMember]
        public string AccessToken { get; set; }

        [DataMember]
        public int IDReseller { get; set; }
    }
}
