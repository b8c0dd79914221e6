/*
 * Names a firmware to delete by its company and numeric ID, together with the token key. It
 * derives from SecureServerMessageWithSessionInfo. Either use the parameterless constructor and
 * set the three data-member properties afterwards, or pass them all at once.
 */
using OnlineSOs.Enumerations.General;
using OnlineSOs.Misc.TokenKey;

namespace OnlineSOs.SecureServerMessages
{
    [System.Runtime.Serialization.DataContract]
    public class DeleteFirmwareSecureServerMessage : SecureServerMessageWithSessionInfo
    {
        public DeleteFirmwareSecureServerMessage()
        {

        }

        public DeleteFirmwareSecureServerMessage(TokenKeySO tokenKey, AACompanyCodeSO aaCompany, int idFirmware)
        {
            TokenKey = tokenKey;
            IDFirmware = idFirmware;
            AACompany = aaCompany;
        }

        [System.Runtime.Serialization.DataMember]
        public TokenKeySO TokenKey { get; set; }

        [System.Runtime.Serialization.DataMember]
        public AACompanyCodeSO AACompany { get; set; }

        [System.Runtime.Serialization.DataMember]
        public int IDFirmware { get; set; }



    }
}
