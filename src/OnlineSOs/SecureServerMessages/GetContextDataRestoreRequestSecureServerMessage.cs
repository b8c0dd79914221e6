/*
 * Carries a restore request id and a company code. The parameterless constructor leaves both at
 * their defaults, and the other constructor stores them as given.
 */
using OnlineSOs.Enumerations.General;
using System;
using System.Runtime.Serialization;

namespace OnlineSOs.SecureServerMessages
{
    [DataContract]
    public class GetContextDataRestoreRequestSecureServerMessage
    {
        public GetContextDataRestoreRequestSecureServerMessage()
        { 
        }

        public GetContextDataRestoreRequestSecureServerMessage(Int32 idRestoreRequest, AACompanyCodeSO aaCompanyCode)
        {
            IDRestoreRequest = idRestoreRequest;
            AACompanyCode = aaCompanyCode;
        }

        [DataMember]
        public Int32 IDRestoreRequest { get; set; }

        [DataMember]
        public AACompanyCodeSO AACompanyCode { get; set; }
    }
}
