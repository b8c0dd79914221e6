/*
 * Request with a public field idBootloader, serialized like the AccessToken property next to it.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Downloaders
{
    [DataContract]
    public class GetBootloaderByIDServerMessage
    {
        [DataMember]
        public int idBootloader;
        [DataMember]
        public string AccessToken { get; set; }
    }
}
