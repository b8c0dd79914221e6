#region Using Directives

using System.Collections.Generic;
using System.Threading.Tasks;

using OnlineSOs.Entities;
using OnlineSOs.Entities.ElectronicProductMapping;

#endregion

namespace Interfaces.Communication.TransceiverDispatchers
{
    /// <summary>
    /// Dispatcher for electronic-product-mappings.
    /// </summary>
    public interface IElectronicProductsMappingDispatcher
    {
        /// <summary>
        /// Returns all existing mappings.
        /// </summary>
        Task<IReadOnlyList<ExistingElectronicProductMappingSo>> GetAllElectronicProductMappingsAsync ();

        /// <summary>
        /// Returns all existing identities
        /// </summary>
        Task<IReadOnlyList<ElectronicProductIdentitySo>> GetAllElectronicProductIdentitiesAsync ();

        /// <summary>
        /// Creates a new electronic-product-mapping.
        /// </summary>
        /// <param name="dto">The data needed to create a mapping object.</param>
        Task<CreateElectronicProductMappingReply> Create (NewElectronicProductMappingSo dto);

        /// <summary>
        /// Updates an existing electronic-product-mapping.
        /// </summary>
        /// <param name="dto">The data needed to create an updated mapping object.</param>
        Task<ElectronicProductMappingValidationError?> Update (ExistingElectronicProductMappingSo dto);

        /// <summary>
        /// Deletes an existing electronic-product-mapping.
        /// </summary>
        /// <param name="electronicProductMappingId">Id of the electronic-product-mapping to delete</param>
        Task<bool> DeleteAsync (int electronicProductMappingId);
    }
}
