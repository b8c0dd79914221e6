using System.Runtime.Serialization;
using OnlineSOs.Misc.TokenKey;

namespace OnlineSOs.Messages.CKeys
{
    /// <summary>
    /// Creates a master CKey. Only AccessToken gets a default here; TokenKey and CYMENEX stay null
    /// unless they are set.
    /// </summary>
    [DataContract]
    public class CreateMasterCKeyServerMessage
    {
        public CreateMasterCKeyServerMessage()
        {
            AccessToken = "";
        }

        [DataMember]
        public TokenKeySO TokenKey { get; set; }
        [DataMember]
        public string AccessToken { get; set; }
        [DataMember]
        public int IDInstallation { get; set; }
        [DataMember]
        public int IDSystem { get; set; }
        [DataMember]
        public string CYMENEX { get; set; }
    }
}
