/*
 * Serializable request to program one key, named by installation, system and key ID. It carries a
 * token key, an optional key marking, a UTC offset in seconds and a reprogram flag.
 */
using System.Runtime.Serialization;
using Optional;
using OnlineSOs.Misc.TokenKey;

namespace OnlineSOs.Messages.CKeys
{
    [DataContract]
    public class ProgramCKeyServerMessage
    {
        /// <summary>
        /// TokenKey starts as a new object and ReprogramKey as false. AccessToken is left null.
        /// </summary>
        public ProgramCKeyServerMessage()
        {
            TokenKey = new TokenKeySO();
            ReprogramKey = false;
        }

        [DataMember]
        public string AccessToken { get; set; }
        [DataMember]
        public TokenKeySO TokenKey { get; set; }
        [DataMember]
        public int IDInstallation { get; set; }
        [DataMember]
        public int IDSystem { get; set; }
        [DataMember]
        public int IDCKey { get; set; }
        /// <summary>
        /// Option&lt;string&gt; from the Optional library, so an absent marking stays distinct from
        /// an empty string.
        /// </summary>
        [DataMember]
        public Option<string> KeyMarking { get; set; }
        [DataMember]
        public double SecondsUTCOffset { get; set; }
        [DataMember]
        public bool ReprogramKey { get; set; }
    }
}
