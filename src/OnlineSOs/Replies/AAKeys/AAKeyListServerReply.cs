/*
 * Server reply holding a list of AAKeys; DataContractSerializer does not run the constructor when
 * it reads an instance, so the empty list applies only to replies built in code.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using OnlineSOs.Entities;

namespace OnlineSOs.Replies.AAKeys
{
    [DataContract]
    public class AAKeyListServerReply
    {
        /// <summary>
        /// AAKeys is a public field, not a property, and DataMember still lets it be serialized.
        /// </summary>
        [DataMember]
        public List<AAKeySO> AAKeys;

        public AAKeyListServerReply()
        {
            AAKeys = new List<AAKeySO>();
        }
    }
}
