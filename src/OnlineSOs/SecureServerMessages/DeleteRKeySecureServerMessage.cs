/*
 * Identifies an R key to delete in two ways: by its numeric ID, and by its company code, CLIQ
 * F-code, group and UID. It also carries the token key. It mirrors the AA key delete message field
 * for field, under RKey names.
 */
using OnlineSOs.Entities.SubEntities.CLIQ;
using OnlineSOs.Enumerations.General;
using OnlineSOs.Misc.TokenKey;

namespace OnlineSOs.SecureServerMessages
{
    [System.Runtime.Serialization.DataContract]
    public class DeleteRKeySecureServerMessage : SecureServerMessageWithSessionInfo
    {

        public DeleteRKeySecureServerMessage()
        {

        }

        /// <summary>
        /// rKeyFCode is stored in RKeyCLIQFCode. No check ties the ID to the other identifying
        /// values, and the assignment order does not matter.
        /// </summary>
        public DeleteRKeySecureServerMessage(TokenKeySO tokenKey, int idRKey, AACompanyCodeSO rKeyAACompanyCode, CLIQFCodeSO rKeyFCode, int rKeyGroup, int rKeyUID)
        {
            TokenKey = tokenKey;
            IDRKey = idRKey;
            RKeyAACompanyCode = rKeyAACompanyCode;
            RKeyGroup = rKeyGroup;
            RKeyUID = rKeyUID;
            RKeyCLIQFCode = rKeyFCode;
        }

        [System.Runtime.Serialization.DataMember]
        public TokenKeySO TokenKey { get; set; }

        [System.Runtime.Serialization.DataMember]
        public int IDRKey { get; set; }

        [System.Runtime.Serialization.DataMember]
        public CLIQFCodeSO RKeyCLIQFCode { get; set; }

        [System.Runtime.Serialization.DataMember]
        public AACompanyCodeSO RKeyAACompanyCode { get; set; }

        [System.Runtime.Serialization.DataMember]
        public int RKeyGroup { get; set; }

        [System.Runtime.Serialization.DataMember]
        public int RKeyUID { get; set; }
    }
}
