/*
 * Data-contract request for an electronic product import, carrying a company code and an overwrite
 * flag but no file payload.
 */
using OnlineSOs.Enumerations.General;
using OnlineSOs.Misc.TokenKey;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.ElectronicProducts
{
    [DataContract]
    public class ImportElectronicProductsServerMessage
    {
        public ImportElectronicProductsServerMessage()
        {
            this.AccessToken = "";
            this.TokenKey = new TokenKeySO();
            // The constructor sets the company code to Generic and OverwriteExisting to false,
            // after an empty token and a new token key.
            this.AACompany = AACompanyCodeSO.Generic;
            this.OverwriteExisting = false;
        }

        [DataMember]
        public string AccessToken { get; set; }

        [DataMember]
        public TokenKeySO TokenKey { get; set; }

        [DataMember]
        public AACompanyCodeSO AACompany { get; set; }
        
        [DataMember]
        public bool OverwriteExisting { get; set; }
    }
}
