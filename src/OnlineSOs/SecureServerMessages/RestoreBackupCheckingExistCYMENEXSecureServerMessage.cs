using OnlineSOs.Enumerations.General;
using System;
using System.Runtime.Serialization;

namespace OnlineSOs.SecureServerMessages
{
    /// <summary>
    /// Restores a backup after checking whether the CYMENEX already exists, identified by restore
    /// request id and company code.
    /// </summary>
    [DataContract]
    public class RestoreBackupCheckingExistCYMENEXSecureServerMessage
    {
        public RestoreBackupCheckingExistCYMENEXSecureServerMessage(Int32 idRestoreRequest, AACompanyCodeSO aaCompanyCode)
        {
            IDRestoreRequest = idRestoreRequest;
            AACompanyCode = aaCompanyCode;
        }

        [DataMember] public Int32 IDRestoreRequest { get; set; }
        [DataMember] public AACompanyCodeSO AACompanyCode { get; set; }
    }
}
