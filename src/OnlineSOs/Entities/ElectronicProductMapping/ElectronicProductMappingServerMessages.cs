/*
 * Request messages for creating, deleting and updating an electronic product mapping, each of
 * which pairs its payload with an access token string.
 */
using System.Runtime.Serialization;
using OnlineSOs.Entities.ElectronicProductMapping;

namespace OnlineSOs.Entities.ElectronicProductMapping
{
    // Create

    [DataContract]
    public class CreateElectronicProductMappingMessage
    {
        [DataMember]
        public NewElectronicProductMappingSo Data { get; set; }

        [DataMember]
        public string AccessToken { get; set; }
    }

    // Delete

    [DataContract]
    public class DeleteElectronicProductMappingMessage
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public string AccessToken { get; set; }
    }

    // Update

    [DataContract]
    public class UpdateElectronicProductMappingMessage
    {
        /// <summary>
        /// Update sends the existing mapping, which adds the Id to the fields a create request
        /// carries, while delete sends only the Id.
        /// </summary>
        [DataMember]
        public ExistingElectronicProductMappingSo Data { get; set; }

        [DataMember]
        public string AccessToken { get; set; }
    }
}
