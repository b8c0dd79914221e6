/*
 * Identifies an installation to delete by its numeric ID and a CYMENEX string, together with the
 * token key. Unlike most token-key requests here, it does not derive from
 * SecureServerMessageWithSessionInfo. Its three values are data-member auto-properties.
 */
using OnlineSOs.Misc.TokenKey;

namespace OnlineSOs.SecureServerMessages
{
    [System.Runtime.Serialization.DataContract]
    public class DeleteSystemSecureServerMessage
    {
        public DeleteSystemSecureServerMessage()
        {

        }

        public DeleteSystemSecureServerMessage(TokenKeySO tokenKey, int idInstallation, string cymenex) 
        {
            TokenKey = tokenKey;
            IDInstallation = idInstallation;
            CYMENEX = cymenex;
        }

        [System.Runtime.Serialization.DataMember]
        public TokenKeySO TokenKey { get; set; }

        [System.Runtime.Serialization.DataMember]
        public int IDInstallation { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string CYMENEX { get; set; }
    }
}
