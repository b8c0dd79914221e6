/*
 * Data-contract request naming one electronic product to delete by integer ID; the constructor
 * sets the token empty, the token key to a new object and the ID to zero.
 */
using OnlineSOs.Misc.TokenKey;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.ElectronicProducts
{
    [DataContract]
    public class DeleteElectronicProductServerMessage
    {
        public DeleteElectronicProductServerMessage()
        {
            this.AccessToken = "";
            this.TokenKey = new TokenKeySO();
            this.IDElectronicProduct = 0;
        }

        [DataMember]
        public string AccessToken { get; set; }

        [DataMember]
        public TokenKeySO TokenKey { get; set; }

        [DataMember]
        public int IDElectronicProduct { get; set; }
    }
}
