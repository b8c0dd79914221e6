/*
 * Serializable message with two public enum fields, a company code and a firmware type, and no
 * access token.
 */
using OnlineSOs.Enumerations.ElectronicProducts.Firmwares;
using System.Runtime.Serialization;
using OnlineSOs.Enumerations.General;

namespace OnlineSOs.Messages.Firmwares
{
    [DataContract]
    public class FirmwaresTypeMessage
    {
        [DataMember]
        public AACompanyCodeSO AACompanyCode;
        [DataMember]
        public FirmwareTypeSO FirmwareType;
    }
}
