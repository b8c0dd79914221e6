using System.Runtime.Serialization;

namespace OnlineSOs.SecureServerMessages
{
    [DataContract]
    public class ExportCLIQSecureInformationForPublishingSecureServerMessage
    {
        [DataMember]
        public int IDPublishingRequest { get; set; }

        [DataMember]
        public string CYMENEX { get; set; }

        [DataMember]
        public Enumerations.General.AACompanyCodeSO AACompanyCode { get; set; }

        /// <summary>
        /// This is the only constructor, so callers set the members afterwards. Left unset,
        /// IDPublishingRequest is zero and CYMENEX is null.
        /// </summary>
        public ExportCLIQSecureInformationForPublishingSecureServerMessage()
        {
        }
    }
}
