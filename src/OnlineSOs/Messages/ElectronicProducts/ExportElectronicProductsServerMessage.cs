/*
 * Data-contract request for an electronic product export, carrying a product ID, a product type
 * and export options together with an access token and token key.
 */
using OnlineSOs.Enumerations.CLIQ.ElectronicProducts;
using OnlineSOs.Enumerations.ElectronicProducts;
using OnlineSOs.Misc.TokenKey;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.ElectronicProducts
{
    [DataContract]
    public class ExportElectronicProductsServerMessage
    {
        public ExportElectronicProductsServerMessage()
        {
            this.AccessToken = "";
            this.TokenKey = new TokenKeySO();
            this.IDElectronicProduct = 0;
            this.ElectronicProductType = ElectronicProductTypeSO.Unknown;
            // Defaults are an empty token, a new token key, ID zero, type Unknown and export
            // options None.
            this.ExportOptions = ExportOptionsElectronicProductSOType.None;
        }

        [DataMember]
        public string AccessToken { get; set; }

        [DataMember]
        public TokenKeySO TokenKey { get; set; }

        [DataMember]
        public ExportOptionsElectronicProductSOType ExportOptions { get; set; }

        [DataMember]
        public ElectronicProductTypeSO ElectronicProductType { get; set; }

        [DataMember]
        public int IDElectronicProduct { get; set; }
    }
}
