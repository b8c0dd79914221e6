/*
 * Carries a restore request id and a company code. Both are plain settable properties, and the
 * parameterless constructor leaves them at their defaults: zero for the id.
 */
using OnlineSOs.Enumerations.General;
using System;
using System.Runtime.Serialization;

namespace OnlineSOs.SecureServerMessages
{
    [DataContract]
    public class CommitRestoredSystemSecureServerMessage
    {
        public CommitRestoredSystemSecureServerMessage()
        {
        }

        public CommitRestoredSystemSecureServerMessage(Int32 idRestoreRequest, AACompanyCodeSO aaCompanyCode)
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
