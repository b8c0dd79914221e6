/*
 * Pairs a bootloader ID and company code with a byte array holding binary data, with no token key
 * or AccessToken.
 */
using System.Runtime.Serialization;
using OnlineSOs.Enumerations.General;


namespace OnlineSOs.SecureServerMessages
{
    [DataContract]
    public class RollBackDeleteBootloaderSecureServerMessage
    {
        public RollBackDeleteBootloaderSecureServerMessage()
        {        
        }
        /// <summary>
        /// Stores the byte array by reference, and a null or empty array is accepted as is.
        /// </summary>
        public RollBackDeleteBootloaderSecureServerMessage(AACompanyCodeSO aaCompany,  int idBootloader, byte[] binaryData)
        {
            this.IDBootloader = idBootloader;
            this.AACompany = aaCompany;
            this.BinaryData = binaryData;
        }           

        [DataMember]
        public AACompanyCodeSO AACompany { get; set; }

        [DataMember]
        public int IDBootloader { get; set; }

        [DataMember]
        public byte[] BinaryData { get; set; }

    }
}
