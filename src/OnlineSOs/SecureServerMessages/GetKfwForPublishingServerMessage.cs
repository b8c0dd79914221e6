/*
 * Carries a publishing request ID, a CYMENEX string and a company code, all of which start at
 * their defaults and are filled through setters.
 */
using System.Runtime.Serialization;
using OnlineSOs.Enumerations.General;


namespace OnlineSOs.SecureServerMessages 
{
    [DataContract]
    public class GetKfwForPublishingServerMessage
    {
        [DataMember]
        public int IDPublishingRequest { get; set; }

        [DataMember]
        public string CYMENEX { get; set; }

        [DataMember]
        public AACompanyCodeSO AACompanyCode { get; set; }

        public GetKfwForPublishingServerMessage()
        {

        }

    }
}
