/*
 * Carries a backup request id and a company code. The parameterless constructor leaves the id at
 * zero and the code at its default, and the other constructor stores both as given.
 */
using OnlineSOs.Enumerations.General;
using System;
using System.Runtime.Serialization;

namespace OnlineSOs.SecureServerMessages
{
    [DataContract]
    public class HasBackupRequestValidTokenKeySecureServerMessage
    {
        public HasBackupRequestValidTokenKeySecureServerMessage()
        {
        }

        public HasBackupRequestValidTokenKeySecureServerMessage(Int32 idBackupRequest, AACompanyCodeSO aaCompanyCode)
        {
            IDBackupRequest = idBackupRequest;
            AACompanyCode = aaCompanyCode;
        }

        [DataMember]
        public Int32 IDBackupRequest { get; set; }
        [DataMember]
        public AACompanyCodeSO AACompanyCode { get; set; }
    }
}
