/*
 * Reply to a create-mapping request that carries either a validation error or the new mapping's
 * id.
 */
using System.Runtime.Serialization;
using OnlineSOs.Entities.ElectronicProductMapping;
using Optional;

namespace OnlineSOs.Entities.ElectronicProductMapping
{
    [DataContract]
    public class CreateElectronicProductMappingReply
    {
        [DataMember]
        public ElectronicProductMappingValidationError? Error { get; set; }
        
        [DataMember]
        public int? Id { get; set; }

        /// <summary>
        /// Each factory sets one value and leaves the other null, so a caller can tell failure from
        /// success by which one has a value.
        /// </summary>
        public static CreateElectronicProductMappingReply From(ElectronicProductMappingValidationError error)
        {
            return new CreateElectronicProductMappingReply
            {
                Error = error
            };
        }

        public static CreateElectronicProductMappingReply From(int id)
        {
            return new CreateElectronicProductMappingReply
            {
                Id = id
            };
        }
    }
}
