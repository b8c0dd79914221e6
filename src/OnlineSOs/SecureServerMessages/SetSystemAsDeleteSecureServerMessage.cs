using OnlineSOs.Misc.TokenKey;

namespace OnlineSOs.SecureServerMessages
{
    /// <summary>
    /// Marks an installation as deleted. It takes the same inputs as
    /// DeleteSystemSecureServerMessage, token key, installation ID and CYMENEX, but is a separate
    /// request type.
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class SetSystemAsDeleteSecureServerMessage
    {
        public SetSystemAsDeleteSecureServerMessage()
        {

        }

        public SetSystemAsDeleteSecureServerMessage(TokenKeySO tokenKey, int idInstallation, string cymenex)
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
