/*
 * Serializable pair of a SystemSO and a UserSO, held as public fields that start null.
 */
using OnlineSOs.Entities;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.System
{
    [DataContract]
    public class SystemUserMessage
    {
        [DataMember]
        public SystemSO system;

        [DataMember]
        public UserSO user;
    }
}
