/*
 * Returns name information for installations as one list. The constructor starts the list empty,
 * so an empty result serializes as an empty list.
 */
using OnlineSOs.Entities.SubEntities.Installations;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace OnlineSOs.Replies.Installations
{
    [DataContract]
    public class GetInstallationNamesServerReply
    {
        public GetInstallationNamesServerReply()
        {
            this.Installations = new List<InstallationNameInformationSO>();
        }

        [DataMember]
        public List<InstallationNameInformationSO> Installations { get; set; }
    }
}
