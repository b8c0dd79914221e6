/*
 * Serializable request to delete one bootloader by ID, carrying an access token and a token key.
 * The constructor sets all three members, so none is null.
 */
using System.Runtime.Serialization;
using OnlineSOs.Misc.TokenKey;

namespace OnlineSOs.Messages.Downloaders
{
    [DataContract]
    public class DeleteBootloaderServerMessage
    {
        public DeleteBootloaderServerMessage()
        {
            AccessToken = "";
            TokenKey = new TokenKeySO();
            IDBootloader = 0;
        }

        [DataMember]
        public string AccessToken { get; set; }
        [DataMember]
        public TokenKeySO TokenKey { get; set; }
        [DataMember]
        public int IDBootloader { get; set; }
    }
}
