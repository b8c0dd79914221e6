/*
 * Serializable data contract that asks for one electronic key to be programmed. It names the key
 * by installation, system and key IDs, and the computer by a string IDComputer. It also carries an
 * access token, a TokenKeySO, an optional key marking and a UTC offset in seconds as a double. Two
 * boolean flags are included: ReprogramKey and RemoveFullAccessForDynamicKeys.
 */
using OnlineSOs.Misc.TokenKey;
using Optional;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.ElectronicKeys
{
    [DataContract]
    public class ProgramElectronicKeyServerMessage
    {
        /// <summary>
        /// TokenKey starts as a new instance rather than null, and ReprogramKey starts false.
        /// RemoveFullAccessForDynamicKeys is not set, so it stays false by default. The remaining
        /// members keep their type defaults.
        /// </summary>
        public ProgramElectronicKeyServerMessage()
        {
            TokenKey = new TokenKeySO();
            ReprogramKey = false;
        }

        [DataMember] public string AccessToken { get; set; }

        [DataMember] public TokenKeySO TokenKey { get; set; }

        [DataMember] public int IDInstallation { get; set; }

        [DataMember] public int IDSystem { get; set; }

        [DataMember] public int IDElectronicKey { get; set; }

        [DataMember] public Option<string> KeyMarking { get; set; }

        [DataMember] public double SecondsUTCOffset { get; set; }

        [DataMember] public string IDComputer { get; set; }

        [DataMember] public bool ReprogramKey { get; set; }

        /// <summary>
        ///  Dynamic key data, param for removing full access
        /// </summary>
        [DataMember] public bool RemoveFullAccessForDynamicKeys { get; set; }
    }
}
