/*
 * Request data naming a system by IDInstallation and IDSystem, with the AccessToken and nothing
 * else.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.RemotePDs
{
    [DataContract]
    public class GetRemotePDsSummaryByTypeServerMessage
    {
        [DataMember]
        public string AccessToken { get; set; }

        [DataMember]
        public int IDInstallation { get; set; }

        [DataMember]
        public int IDSystem { get; set; }
    }
}
