/*
 * Request body that pairs a company code with bytes to decrypt. It has no parameterless
 * constructor and no session-info base class, so code builds it only through this two-argument
 * constructor, which stores eData as Data without copying.
 */
using OnlineSOs.Enumerations.General;

namespace OnlineSOs.SecureServerMessages
{
    [System.Runtime.Serialization.DataContract]
    public class DecryptGenericSecureServerMessage
    {
        public DecryptGenericSecureServerMessage(AACompanyCodeSO aaCompanyCode, byte[] eData)
        {
            AACompanyCode = aaCompanyCode;
            Data = eData;
        }

        [System.Runtime.Serialization.DataMember]
        public AACompanyCodeSO AACompanyCode { get; set; }

        [System.Runtime.Serialization.DataMember]
        public byte[] Data { get; set; }
    }
}
