/*
 * Serializable data contract that asks for one side of a cylinder to be programmed. It names the
 * cylinder by installation, system and cylinder IDs, and the side by a ProgrammingCylinderSideSO
 * value. It also carries an access token, a TokenKeySO, an optional marking and a UTC offset in
 * seconds as a double. ReprogramCyl marks a reprogramming request.
 */
using OnlineSOs.Enumerations.Programming;
using OnlineSOs.Misc.TokenKey;
using Optional;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.ElectronicKeys
{
    [DataContract]
    public class ProgramCylinderSideServerMessage
    {
        /// <summary>
        /// TokenKey starts as a new instance rather than null, and ReprogramCyl starts false.
        /// AccessToken, the IDs, Side, CylinderMarking and SecondsUTCOffset keep their type
        /// defaults.
        /// </summary>
        public ProgramCylinderSideServerMessage()
        {
            TokenKey = new TokenKeySO();
            ReprogramCyl = false;
        }

        [DataMember] public string AccessToken { get; set; }

        [DataMember] public TokenKeySO TokenKey { get; set; }

        [DataMember] public int IDInstallation { get; set; }

        [DataMember] public int IDSystem { get; set; }

        [DataMember] public int IDCylinder { get; set; }

        [DataMember] public ProgrammingCylinderSideSO Side { get; set; }

        [DataMember] public Option<string> CylinderMarking { get; set; }

        [DataMember] public double SecondsUTCOffset { get; set; }

        [DataMember] public bool ReprogramCyl { get; set; }
    }
}
