/*
 * Bundles what is returned after an installation is created: the user, the installation, its
 * rights, the reseller and a key. There is no constructor, so each member is null until the sender
 * assigns it.
 */
using System.Runtime.Serialization;

using OnlineSOs.Entities;

namespace OnlineSOs.Replies.Installations
{
    [DataContract]
    public class CreateNewInstallationServerReply
    {
        [DataMember]
        public UserSO User { get; set; }

        [DataMember]
        public InstallationSO Installation { get; set; }

        [DataMember]
        public InstallationRightsSO InstallationRights { get; set; }

        [DataMember]
        public ResellerSO Reseller { get; set; }

        [DataMember]
        public AAKeySO AAKey { get; set; }
    }
}
