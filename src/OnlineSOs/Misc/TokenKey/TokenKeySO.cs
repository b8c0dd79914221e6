using OnlineSOs.Entities.SubEntities.CLIQ;
using OnlineSOs.Enumerations.General;
using System.Runtime.Serialization;

namespace OnlineSOs.Misc.TokenKey
{
    /// <summary>
    /// Identifies a key by company code, F-code, CYMENEX, group and UID. The empty constructor is there
    /// for deserialization.
    /// </summary>
    [DataContract]
    public class TokenKeySO
    {
        public TokenKeySO()
        {
        }

        public TokenKeySO(AACompanyCodeSO aaCompanyCode, CLIQFCodeSO fCode, string cymenex, int group, int uid)
        {
            AACompanyCode = aaCompanyCode;
            FCode = fCode;
            CYMENEX = cymenex;
            Group = group;
            UID = uid;
        }

        [DataMember]
        public AACompanyCodeSO AACompanyCode { get; set; }
        [DataMember]
        public CLIQFCodeSO FCode { get; set; }
        [DataMember]
        public string CYMENEX { get; set; }
        [DataMember]
        public int Group { get; set; }
        [DataMember]
        public int UID { get; set; }
    }
}
