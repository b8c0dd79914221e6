/*
 * Carries one binary blob with an id, a binary type and a company code. Its members match
 * ImportElectronicProductByinaryDataFromBackupMessage except that there is no restore request id.
 */
using OnlineSOs.Enumerations.CLIQ.ElectronicProducts;
using OnlineSOs.Enumerations.General;
using System;
using System.Runtime.Serialization;

namespace OnlineSOs.SecureServerMessages
{
    [DataContract]
    public class ImportElectronicProductByinaryDataFromExportMessage
    {
        /// <summary>
        /// This is the only constructor. It stores all four values as given and keeps the byte
        /// array by reference.
        /// </summary>
        public ImportElectronicProductByinaryDataFromExportMessage(Int32 id, ElectronicProductBinarySOType binaryType, Byte[] binaryData, AACompanyCodeSO aaCompanyCode)
        {
            ID = id;
            BinaryData = binaryData;
            BinaryType = binaryType;
            AACompanyCode = aaCompanyCode;
        }

        [DataMember] public Byte[] BinaryData { get; set; }
        [DataMember] public Int32 ID { get; set; }
        [DataMember] public ElectronicProductBinarySOType BinaryType { get; set; }
        [DataMember] public AACompanyCodeSO AACompanyCode { get; set; }
    }
}
