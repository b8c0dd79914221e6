/*
 * Request carrying a restore request id, the IsRSystem flag, an opaque secure-data byte array and
 * a company code.
 */
using OnlineSOs.Enumerations.General;
using System;
using System.Runtime.Serialization;

namespace OnlineSOs.SecureServerMessages
{
    [DataContract]
    public class ImportCLIQSecureInformationFromBackupSecureServerMessage
    {
        /// <summary>
        /// This is the only constructor, so no parameterless form exists. The parameter order
        /// differs from the member declaration order, and the byte array is stored by reference,
        /// not copied.
        /// </summary>
        public ImportCLIQSecureInformationFromBackupSecureServerMessage(Int32 idRestoreRequest, Boolean isRSystem, Byte[] cliqSecureData, AACompanyCodeSO aaCompanyCode)
        {
            IDRestoreRequest = idRestoreRequest;
            IsRSystem = isRSystem;
            CLIQSecureData = cliqSecureData;
            AACompanyCode = aaCompanyCode;
        }

        [DataMember] public Int32 IDRestoreRequest { get; set; }
        [DataMember] public Byte[] CLIQSecureData { get; set; }
        [DataMember] public Boolean IsRSystem { get; set; }
        [DataMember] public AACompanyCodeSO AACompanyCode { get; set; }
    }
}
