/*
 * Data for an electronic product mapping: the new form holds the installation, the product, a name
 * and two optional texts, and the existing form adds the Id that identifies a stored mapping.
 */
using System.Runtime.Serialization;
using Optional;

namespace OnlineSOs.Entities.ElectronicProductMapping
{
    [DataContract]
    public class ExistingElectronicProductMappingSo : NewElectronicProductMappingSo
    {
        [DataMember]
        public int Id { get; set; }
    }

    [DataContract]
    public class NewElectronicProductMappingSo
    {
        /// <summary>
        /// Copies the five mapping values from another instance into a derived object. The Id is
        /// not among them, so a derived type must set it separately.
        /// </summary>
        protected NewElectronicProductMappingSo(NewElectronicProductMappingSo newElectronicProductMappingSo)
        {
            IdInstallation = newElectronicProductMappingSo.IdInstallation;
            IdElectronicProduct = newElectronicProductMappingSo.IdElectronicProduct;
            Name = newElectronicProductMappingSo.Name;
            Features = newElectronicProductMappingSo.Features;
            ProductId = newElectronicProductMappingSo.ProductId;
        }

        public NewElectronicProductMappingSo()
        {
        }
        
        [DataMember]
        public int IdInstallation { get; set; }
        
        [DataMember]
        public int IdElectronicProduct { get; set; }
        
        [DataMember]
        public string Name { get; set; }
        
        /// <summary>
        /// Features and ProductId are Option values, so an absent value is a None instead of a null
        /// string.
        /// </summary>
        [DataMember]
        public Option<string> Features { get; set; }

        [DataMember]
        public Option<string> ProductId { get; set; }
    }
}
