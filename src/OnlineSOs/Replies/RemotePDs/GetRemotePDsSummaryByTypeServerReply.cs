/*
 * Serializable summary of wall and mobile PD counts for one installation and system.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Replies.RemotePDs
{
    [DataContract]
    public class GetRemotePDsSummaryByTypeServerReply
    {
        public GetRemotePDsSummaryByTypeServerReply()
        {
            // These explicit zeros equal the int default, so removing them changes nothing and
            // every count starts at zero.
            IDInstallation = 0;
            IDSystem = 0;

            WallPDs = 0;
            MobilePDs = 0;
        }
        
        [DataMember] public int IDInstallation { get; set; }
        [DataMember] public int IDSystem { get; set; }
        [DataMember] public int WallPDs { get; set; }
        [DataMember] public int MobilePDs { get; set; }
    }
}
