/*
 * Data-contract request for an electronic product import that carries a raw byte payload and an
 * overwrite flag. The constructor sets the token empty, gives a new token key and sets the flag
 * false, but leaves FileData null.
 */
using OnlineSOs.Enumerations.General;
using OnlineSOs.Misc.TokenKey;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.ElectronicProducts
{
    [DataContract]
    public class ImportElectronicProductsWithOperationDataServerMessage
    {
        public ImportElectronicProductsWithOperationDataServerMessage()
        {
            this.AccessToken = "";
            this.TokenKey = new TokenKeySO();
            this.OverwriteExisting = false;
        }

        [DataMember]
        public string AccessToken { get; set; }

        [DataMember]
        public TokenKeySO TokenKey { get; set; }

        [DataMember]
        public byte[] FileData { get; set; }

        [DataMember]
        public bool OverwriteExisting { get; set; }
    }
}
