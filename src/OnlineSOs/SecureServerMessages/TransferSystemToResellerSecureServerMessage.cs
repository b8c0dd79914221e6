/*
 * Requests that a system be moved to a reseller, naming a token key, a transfer mode and a CYMENEX
 * string. One constructor leaves everything at its defaults, and the other sets all three members
 * at once.
 */
using System.Runtime.Serialization;
using OnlineSOs.Enumerations.Others;
using OnlineSOs.Misc.TokenKey;

namespace OnlineSOs.SecureServerMessages
{
    [DataContract]
    public class TransferSystemToResellerSecureServerMessage
    {
        [DataMember]
        public TokenKeySO TokenKey { get; set; }        

        [DataMember]
        public TransferSystemModeSO TransferSystemMode { get; set; }

        [DataMember]
        public string CYMENEX { get; set; }

        public TransferSystemToResellerSecureServerMessage()
        {
        }

        /// <summary>
        /// Stores the three arguments without validation; a null token key or CYMENEX goes through
        /// unchanged.
        /// </summary>
        public TransferSystemToResellerSecureServerMessage(TokenKeySO tokenKey, TransferSystemModeSO transferMode, string cymenex)
        {
            TokenKey = tokenKey;
            TransferSystemMode = transferMode;
            CYMENEX = cymenex;
        }
    }
}
