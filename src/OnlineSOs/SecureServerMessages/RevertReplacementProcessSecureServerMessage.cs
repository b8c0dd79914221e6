/*
 * Identifies a replacement by the key's company and UID, the current master and replacement UIDs,
 * and the token key's company, FCode, group and UID, without a TokenKeySO object or an
 * AccessToken.
 */
using System.Runtime.Serialization;
using OnlineSOs.Entities.SubEntities.CLIQ;
using OnlineSOs.Enumerations.General;


namespace OnlineSOs.SecureServerMessages
{
    [DataContract]
    public class RevertReplacementProcessSecureServerMessage
    {
        public RevertReplacementProcessSecureServerMessage()
        {
        }

        /// <summary>
        /// Takes the token key's parts as separate arguments rather than a TokenKeySO, and does not
        /// set AAKeyID, which stays 0 unless assigned afterward.
        /// </summary>
        public RevertReplacementProcessSecureServerMessage(AACompanyCodeSO aaKeyAACompany, int aaKeyUID, int currentMasterUID, int currentReplacementUID, AACompanyCodeSO tokenKeyAACompany, CLIQFCodeSO tokenKeyFCode, int tokenKeyGroup, int tokenKeyUID)
        {
            this.AAKeyAACompany = aaKeyAACompany;
            this.AAKeyUID = aaKeyUID;
            this.CurrentMasterUID = currentMasterUID;
            this.CurrentReplacementUID = currentReplacementUID;
            this.TokenKeyAACompany = tokenKeyAACompany;
            this.TokenKeyFCode = tokenKeyFCode;
            this.TokenKeyGroup = tokenKeyGroup;
            this.TokenKeyUID = tokenKeyUID;
        }

        /// <summary>
        /// The one member this class's constructor leaves to the caller, so assign it through the
        /// setter when the ID is needed.
        /// </summary>
        [DataMember]
        public  int AAKeyID { get; set; }

        [DataMember]
        public AACompanyCodeSO AAKeyAACompany { get; set; }

        [DataMember]
        public int AAKeyUID { get; set; }

        [DataMember]
        public int CurrentMasterUID { get; set; }

        [DataMember]
        public int CurrentReplacementUID { get; set; }

        [DataMember]
        public AACompanyCodeSO TokenKeyAACompany { get; set; }

        [DataMember]
        public CLIQFCodeSO TokenKeyFCode { get; set; }

        [DataMember]
        public int TokenKeyGroup { get; set; }

        [DataMember]
        public int TokenKeyUID { get; set; }
    }
}
