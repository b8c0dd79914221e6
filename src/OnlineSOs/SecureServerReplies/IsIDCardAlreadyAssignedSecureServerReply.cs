/*
 * Reply with an assigned flag and an error code. The parameterless constructor sets IsAssigned to
 * true rather than false, so a default reply reads as assigned, with error code 0.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.SecureServerReplies
{
    [DataContract]
    public class IsIDCardAlreadyAssignedSecureServerReply
    {
        public IsIDCardAlreadyAssignedSecureServerReply()
        {
            IsAssigned = true;
            ErrorCode = 0;
        }

        public IsIDCardAlreadyAssignedSecureServerReply(bool isAssigned, int errorCode)
        {
            IsAssigned = isAssigned;
            ErrorCode = errorCode;
        }

        [DataMember]
        public bool IsAssigned { get; set; }

        [DataMember]
        public int ErrorCode { get; set; }
    }
}
