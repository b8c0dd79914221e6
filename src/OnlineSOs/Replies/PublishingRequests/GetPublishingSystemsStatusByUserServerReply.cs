/*
 * Returns publishing requests for a user as one list. The constructor starts the list empty, so a
 * user with no requests gets an empty list.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

using OnlineSOs.Entities;

namespace OnlineSOs.Replies.PublishingRequests
{
    [DataContract]
    public class GetPublishingSystemsStatusByUserServerReply
    {
        [DataMember]
        public List<PublishingRequestSO> PublishingRequests { get; set; }

        public GetPublishingSystemsStatusByUserServerReply()
        {
            this.PublishingRequests = new List<PublishingRequestSO>();
        }
    }
}
