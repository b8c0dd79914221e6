/*
 * Packs a token key, an installation ID and a list of AAKeySO entries, plus the inherited
 * AccessToken, into one data contract.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using OnlineSOs.Entities;
using OnlineSOs.Misc.TokenKey;


namespace OnlineSOs.SecureServerMessages
{
    [DataContract]
    public class ListPINPUKSecureServerMessage : SecureServerMessageWithSessionInfo
    {


        public ListPINPUKSecureServerMessage()
        {

        }

        /// <summary>
        /// Keeps a reference to the caller's list rather than a copy, so changes made to that list
        /// before serialization show up in the message.
        /// </summary>
        public ListPINPUKSecureServerMessage(TokenKeySO tokenKey, int idInstallation, List<AAKeySO> aaKeyList)
        {
            this.IDInstallation = idInstallation;
            this.TokenKey = tokenKey;
            this.AAKeyList = aaKeyList;
        }
        
        [DataMember]
        public TokenKeySO TokenKey { get; set; }

        [DataMember]
        public int IDInstallation { get; set; }

        [DataMember]
        public List<AAKeySO> AAKeyList { get; set; }

    }
}
