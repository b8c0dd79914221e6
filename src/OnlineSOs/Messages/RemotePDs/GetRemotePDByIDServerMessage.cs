/*
 * Request data pointing at a single remote PD by IDRemotePD, together with IDInstallation,
 * IDSystem and the AccessToken; with no constructor, AccessToken starts null.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.RemotePDs
{
    [DataContract]
    public class GetRemotePDByIDServerMessage
    {
        [DataMember]
        public string AccessToken { get; set; }

        [DataMember]
        public int IDInstallation { get; set; }

        [DataMember]
        public int IDSystem { get; set; }

        [DataMember]
        public int IDRemotePD { get; set; }
    }
}
