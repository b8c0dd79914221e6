/*
 * Identifies an AA key to delete in two ways: by its numeric ID, and by its company code, CLIQ
 * F-code, group and UID. It also carries the token key. The constructor assigns the values in a
 * different order from its parameters, which has no effect because each assignment is independent.
 */
using OnlineSOs.Entities.SubEntities.CLIQ;
using OnlineSOs.Enumerations.General;
using OnlineSOs.Misc.TokenKey;

namespace OnlineSOs.SecureServerMessages
{
    [System.Runtime.Serialization.DataContract]
    public class DeleteAAKeySecureServerMessage : SecureServerMessageWithSessionInfo
    {
        public DeleteAAKeySecureServerMessage()
        {

        }

        /// <summary>
        /// aaKeyFCode is stored in AAKeyCLIQFCode. Nothing here checks that the ID and the other
        /// identifying fields refer to the same key.
        /// </summary>
        public DeleteAAKeySecureServerMessage(TokenKeySO tokenKey, int idAAKey, AACompanyCodeSO aaKeyAACompanyCode, CLIQFCodeSO aaKeyFCode, int aaKeyGroup, int aaKeyUID)
        {
            TokenKey = tokenKey;
            IDAAKey = idAAKey;
            AAKeyAACompanyCode = aaKeyAACompanyCode;
            AAKeyGroup = aaKeyGroup;
            AAKeyUID = aaKeyUID;
            AAKeyCLIQFCode = aaKeyFCode;
        }

        [System.Runtime.Serialization.DataMember]
        public TokenKeySO TokenKey { get; set; }

        [System.Runtime.Serialization.DataMember]
        public int IDAAKey { get; set; }

        [System.Runtime.Serialization.DataMember]
        public CLIQFCodeSO AAKeyCLIQFCode { get; set; }

        [System.Runtime.Serialization.DataMember]
        public AACompanyCodeSO AAKeyAACompanyCode { get; set; }

        [System.Runtime.Serialization.DataMember]
        public int AAKeyGroup { get; set; }

        [System.Runtime.Serialization.DataMember]
        public int AAKeyUID { get; set; }
    }
}
