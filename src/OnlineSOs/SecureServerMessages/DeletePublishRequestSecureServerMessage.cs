/*
 * Names a publish request by ID together with its company code, with no token key and no inherited
 * AccessToken.
 */
using System.Runtime.Serialization;
using OnlineSOs.Enumerations.General;


namespace OnlineSOs.SecureServerMessages
{

    [DataContract]
    public class DeletePublishRequestSecureServerMessage
    {
        public DeletePublishRequestSecureServerMessage()
        {
        }

        /// <summary>
        /// Assigns both properties, whereas the parameterless constructor leaves IDPublishRequest
        /// at 0 and AACompanyCode at its default.
        /// </summary>
        public DeletePublishRequestSecureServerMessage(AACompanyCodeSO aaCompanyCode,int idPublishRequest)
        {
            this.IDPublishRequest = idPublishRequest;
            this.AACompanyCode = aaCompanyCode;
        }

        [DataMember]
        public int IDPublishRequest { get; set; }

        [DataMember]
        public AACompanyCodeSO AACompanyCode { get; set; }
    }
}
