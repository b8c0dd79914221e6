/*
 * Carries one binary blob tagged by a restore request id, an item id, a binary type and a company
 * code. Its members match ImportElectronicProductByinaryDataFromExportMessage plus
 * IDRestoreRequest.
 */
using OnlineSOs.Enumerations.CLIQ.ElectronicProducts;
using OnlineSOs.Enumerations.General;
using System;
using System.Runtime.Serialization;

namespace OnlineSOs.SecureServerMessages
{
    [DataContract]
    public class ImportElectronicProductByinaryDataFromBackupMessage
    {
        /// <summary>
        /// binaryType comes before binaryData in the parameters but is assigned after it, which has
        /// no effect. No parameterless constructor exists, and the byte array is kept by reference.
        /// </summary>
        public ImportElectronicProductByinaryDataFromBackupMessage(Int32 idRestoreRequest, Int32 id, ElectronicProductBinarySOType binaryType, Byte[] binaryData, AACompanyCodeSO aaCompanyCode)
        {
            IDRestoreRequest = idRestoreRequest;
            ID = id;
            BinaryData = binaryData;
            BinaryType = binaryType;
            AACompanyCode = aaCompanyCode;
        }

        [DataMember] public Int32 IDRestoreRequest { get; set; }
        [DataMember] public Byte[] BinaryData { get; set; }
        [DataMember] public Int32 ID { get; set; }
        [DataMember] public ElectronicProductBinarySOType BinaryType { get; set; }
        [DataMember] public AACompanyCodeSO AACompanyCode { get; set; }
    }
}
