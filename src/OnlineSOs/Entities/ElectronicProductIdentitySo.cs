/*
 * Names an electronic product by its ID within an installation, together with its display name and
 * product type, for exchange in serialized service messages.
 */
using OnlineSOs.Enumerations.CLIQ;
using OnlineSOs.Enumerations.CLIQ.ElectronicProducts;
using System.Runtime.Serialization;

namespace OnlineSOs.Entities
{
    [DataContract]
    public class ElectronicProductIdentitySo
    {
        [DataMember]
        public int Id { get; set; }
        [DataMember]
        public int IdInstallation { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public ElectronicProductTypeSO Type { get; set; }
    }
}
