/*
 * Names a backup request by ID and company code, and with only a parameterless constructor,
 * callers fill both properties through their setters.
 */
using System.Runtime.Serialization;
using OnlineSOs.Enumerations.General;


namespace OnlineSOs.SecureServerMessages
{
    [DataContract]
    public class ExportSystemIDCardInformationForBackupSecureServerMessage
    {
        [DataMember]
        public int IDBackupRequest { get; set; }

        [DataMember]
        public AACompanyCodeSO AACompanyCode { get; set; }


        public ExportSystemIDCardInformationForBackupSecureServerMessage()
        {

        }
    }
}
