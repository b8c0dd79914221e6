/*
 * Request data that, along with the identifying values, carries a SetAsDeleted flag, a
 * SystemSOType, an AccessToken and a TokenKeySO.
 */
using OnlineSOs.Enumerations.Systems;
using OnlineSOs.Misc.TokenKey;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.System
{
    /// <summary>
    /// Request to delete a system, identified by its IDs and by CYMENEX.
    /// </summary>
    [DataContract]
    public class DeleteSystemServerMessage
    {
        public DeleteSystemServerMessage()
        {
            // TokenKey begins as an empty TokenKeySO instead of null, while AccessToken and
            // CYMENEX stay null until a caller sets them.
            this.TokenKey = new TokenKeySO();
            // SetAsDeleted begins false, so a caller has to set it explicitly to raise the flag.
            this.SetAsDeleted = false;
        }

        [DataMember] public int IDInstallation { get; set; }

        [DataMember] public int IDSystem { get; set; }

        [DataMember] public bool SetAsDeleted { get; set; }

        [DataMember] public SystemSOType SystemType { get; set; }

        [DataMember] public string CYMENEX { get; set; }
        [DataMember]
        public string AccessToken { get; set; }
        [DataMember]
        public TokenKeySO TokenKey { get; set; }
    }
}
