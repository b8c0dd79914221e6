/*
 * Attaches a byte array of context data to a restore request identified by ID and company code.
 */
using System.Runtime.Serialization;
using OnlineSOs.Enumerations.General;


namespace OnlineSOs.SecureServerMessages
{
    [DataContract]
    public class UpdateContextDataRestoreRequestSecureServerMessage
    {
        public UpdateContextDataRestoreRequestSecureServerMessage()
        {
        }

        /// <summary>
        /// Stores the array reference as given and assigns properties without the this. prefix,
        /// which behaves the same as the other constructors.
        /// </summary>
        public UpdateContextDataRestoreRequestSecureServerMessage(int idRestoreRequest, byte[] contextData, AACompanyCodeSO aaCompanyCode)
        {
            IDRestoreRequest = idRestoreRequest;
            ContextData = contextData;
            AACompanyCode = aaCompanyCode;
        }

        [DataMember]
        public int IDRestoreRequest { get; set; }

        [DataMember]
        public byte[] ContextData { get; set; }

        [DataMember]
        public AACompanyCodeSO AACompanyCode { get; set; }
    }
}
