/*
 * Carries a backed-up ID card's identifier, version, status byte, PIN code list ID, next PIN code
 * position and raw PIN code bytes, tied to a system, a restore request and a company code.
 */
using System.Runtime.Serialization;
using OnlineSOs.Enumerations.General;


namespace OnlineSOs.SecureServerMessages
{
    [DataContract]
    public class RestoreSystemIDCardInformationFromBackupSecureServerMessage
    {
        [DataMember]
        public string IDCard { get; set; }

        [DataMember]
        public int CardVersion { get; set; }

        [DataMember]
        public byte IDCardStatus { get; set; }

        [DataMember]
        public int NextIDCardPINCodePosition { get; set; }

        [DataMember]
        public int IDCardPINCodeListID { get; set; }

        [DataMember]
        public byte[] PINCodes { get; set; }

        [DataMember]
        public int IDSystem { get; set; }

        [DataMember]
        public int IDRestoreRequest { get; set; }

        [DataMember]
        public AACompanyCodeSO AACompanyCode { get; set; }

        /// <summary>
        /// Only a parameterless constructor exists, so every member is set through its setter.
        /// </summary>
        public RestoreSystemIDCardInformationFromBackupSecureServerMessage()  {}
    }
}
