/*
 * Carries a company code and a single paper-keys string. The string is stored as given, and no
 * parsing or checking of it happens in this class.
 */
using OnlineSOs.Enumerations.General;
using System;
using System.Runtime.Serialization;

namespace OnlineSOs.SecureServerMessages
{
    [DataContract]
    public class ValidatePaperKeysSecureServerMessage
    {
        public ValidatePaperKeysSecureServerMessage()
        {
        }

        public ValidatePaperKeysSecureServerMessage(AACompanyCodeSO aaCode, String paperKeys)
        {
            AACompanyCode = aaCode;
            PaperKeys = paperKeys;
        }

        [DataMember] public AACompanyCodeSO AACompanyCode { get; set; }
        [DataMember] public String PaperKeys { get; set; }
    }
}
