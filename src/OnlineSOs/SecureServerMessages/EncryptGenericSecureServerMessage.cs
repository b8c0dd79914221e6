/*
 * Request body that pairs a company code with bytes to encrypt. Like the decrypt request, it has
 * only a two-argument constructor and no session-info base class, and it stores the given array
 * itself, not a copy, as Data.
 */
using OnlineSOs.Enumerations.General;

namespace OnlineSOs.SecureServerMessages
{
    [System.Runtime.Serialization.DataContract]
    public class EncryptGenericSecureServerMessage
    {        
        public EncryptGenericSecureServerMessage(AACompanyCodeSO aaCompanyCode, byte[] data)
        {
            AACompanyCode = aaCompanyCode;            
            Data = data;
        }

        [System.Runtime.Serialization.DataMember]
        public AACompanyCodeSO AACompanyCode { get; set; }

        [System.Runtime.Serialization.DataMember]
        public byte[] Data { get; set; }
    }
}
