/*
 * Groups a publishing request ID, a CYMENEX string, an FCode, a CKey group and UID, and a company
 * code into one data contract that has only a parameterless constructor.
 */
using System.Runtime.Serialization;
using OnlineSOs.Entities.SubEntities.CLIQ;
using OnlineSOs.Enumerations.General;

namespace OnlineSOs.SecureServerMessages
{
    [DataContract]
    public class GetCKeyKsysForPublishingServerMessage
    {
        [DataMember]
        public int IDPublishingRequest { get; set; }

        [DataMember]
        public string CYMENEX { get; set; }

        [DataMember]
        public CLIQFCodeSO FCode { get; set; }

        [DataMember]
        public int CKeyGroup { get; set; }

        [DataMember]
        public int CKeyUID { get; set; }

        [DataMember]
        public AACompanyCodeSO AACompanyCode { get; set; }

        /// <summary>
        /// Every member keeps its default value until assigned through its setter.
        /// </summary>
        public GetCKeyKsysForPublishingServerMessage()
        {

        }

    }
}
