/*
 * Request message that pairs a token key and a list of CKeySO entries with an installation id, a
 * system id and a system number. It extends the session-info base message. The parameterless
 * constructor leaves every member at its default, so CKeyList is null.
 */
using OnlineSOs.Entities;
using OnlineSOs.Misc.TokenKey;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace OnlineSOs.SecureServerMessages
{
    [DataContract]
    public class CKeyListPINPUKSecureServerMessage : SecureServerMessageWithSessionInfo 
    {
        public CKeyListPINPUKSecureServerMessage()
        {
        }

        /// <summary>
        /// The token key comes first in the parameters but is assigned third. The order has no
        /// effect. The list is stored by reference, not copied.
        /// </summary>
        public CKeyListPINPUKSecureServerMessage(TokenKeySO tokenKey ,int idInstallation, int idSystem,
            string systemNumber, List<CKeySO> cKeyList)
        {
            IDInstallation = idInstallation;
            IDSystem = idSystem;
            TokenKey = tokenKey;
            CKeyList = cKeyList;
            SystemNumber = systemNumber;
        }

        [DataMember]
        public TokenKeySO TokenKey { get; set; }
        [DataMember]
        public int IDInstallation { get; set; }
        [DataMember]
        public int IDSystem { get; set; }
        [DataMember]
        public string SystemNumber { get; set; }
        [DataMember]
        public List<CKeySO> CKeyList { get; set; }
    }
}
