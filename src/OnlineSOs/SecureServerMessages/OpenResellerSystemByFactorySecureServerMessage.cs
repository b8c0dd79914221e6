using System.Runtime.Serialization;
using OnlineSOs.Misc.TokenKey;

namespace OnlineSOs.SecureServerMessages
{
    /// <summary>
    /// Data contract for opening a reseller system. It identifies the system by installation ID and
    /// system ID, together with the token key and CYMENEX.
    /// </summary>
    [DataContract]
    public class OpenResellerSystemByFactorySecureServerMessage : SecureServerMessageWithSessionInfo
    {
        public OpenResellerSystemByFactorySecureServerMessage()
        {

        }
        /// <summary>
        /// All values are stored unchecked, so zero IDs pass through.
        /// </summary>
        public OpenResellerSystemByFactorySecureServerMessage(TokenKeySO tokenKey,string cymenex,int idInstallation,int idSystem)
        {
            this.TokenKey = tokenKey;
            this.CYMENEX = cymenex;
            this.IDInstallation = idInstallation;
            this.IDSystem = idSystem;
        }

        [DataMember]
        public TokenKeySO TokenKey { get; set; }

        [DataMember]
        public string CYMENEX { get; set; }

        [DataMember]
        public int IDInstallation { get; set; }

        [DataMember]
        public int IDSystem { get; set; }
    }
}
