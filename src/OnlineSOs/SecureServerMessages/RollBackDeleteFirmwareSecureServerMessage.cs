/*
 * Carries a company, a firmware ID and the firmware's bytes, with no token key. Like the
 * downloader roll-back message, it stands apart from the session-info base class and keeps
 * binaryData as the same array.
 */
using OnlineSOs.Enumerations.General;

namespace OnlineSOs.SecureServerMessages
{
    [System.Runtime.Serialization.DataContract]
    public class RollBackDeleteFirmwareSecureServerMessage
    {
        public RollBackDeleteFirmwareSecureServerMessage() 
        {

        }

        public RollBackDeleteFirmwareSecureServerMessage(AACompanyCodeSO aaCompany, int idFirmware, byte[] binaryData)
        {
            IDFirmware = idFirmware;
            AACompany = aaCompany;
            BinaryData = binaryData;
        }

        [System.Runtime.Serialization.DataMember]
        public AACompanyCodeSO AACompany { get; set; }

        [System.Runtime.Serialization.DataMember]
        public int IDFirmware { get; set; }

        [System.Runtime.Serialization.DataMember]
        public byte[] BinaryData { get; set; }
    }
}
