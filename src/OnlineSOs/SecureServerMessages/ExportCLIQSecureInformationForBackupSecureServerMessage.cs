/*
 * Carries a backup request id and a company code. The only constructor is parameterless, so both
 * values are set through the properties after construction.
 */
using OnlineSOs.Enumerations.General;
using System;
using System.Runtime.Serialization;

namespace OnlineSOs.SecureServerMessages
{
    [DataContract]
    public class ExportCLIQSecureInformationForBackupSecureServerMessage
    {
        [DataMember]
        public Int32 IDBackupRequest { get; set; }
        [DataMember]
        public AACompanyCodeSO AACompanyCode { get; set; }

        public ExportCLIQSecureInformationForBackupSecureServerMessage()
        {
        }
    }
}
