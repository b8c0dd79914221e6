/*
 * Identifies a bootloader by ID and company code, together with a token key, and also carries the
 * AccessToken inherited from SecureServerMessageWithSessionInfo.
 */
using System.Runtime.Serialization;
using OnlineSOs.Enumerations.General;
using OnlineSOs.Misc.TokenKey;

namespace OnlineSOs.SecureServerMessages
{
    [DataContract]
    public class DeleteBootloaderSecureServerMessage : SecureServerMessageWithSessionInfo
    {
        public DeleteBootloaderSecureServerMessage()
        {         
        }

        /// <summary>
        /// The constructor does not set the inherited AccessToken, so callers assign it separately
        /// before the message is sent.
        /// </summary>
        public DeleteBootloaderSecureServerMessage(TokenKeySO tokenKey, AACompanyCodeSO aaCompany,  int idBootloader)
        {
            this.TokenKey = tokenKey; 
            this.IDBootloader = idBootloader;
            this.AACompany = aaCompany;
        }

        [DataMember]
        public TokenKeySO TokenKey { get; set; }

        [DataMember]
        public AACompanyCodeSO AACompany { get; set; }

        [DataMember]
        public int IDBootloader { get; set; }
    }
}
