/*
 * Returns installations as a single list. The constructor starts it empty, so no installations
 * means an empty list instead of null.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using OnlineSOs.Entities;

namespace OnlineSOs.Replies.Installations
{
    [DataContract]
    public class InstallationListServerReply
    {
        [DataMember]
        public List<InstallationSO> Installations;

        public InstallationListServerReply()
        {
            this.Installations = new List<InstallationSO>();
        }
    }
}
