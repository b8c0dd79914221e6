using Interfaces.Collections;
using Interfaces.Entities.Systems;
using System.Threading.Tasks;

using Types.Entities.CLIQ;

namespace Interfaces.Services
{
    /// <summary>
    /// Interfaz for the MechanicalPositions service
    /// </summary>
    public interface IMechanicalPositionsService
    {
        #region Methods

        /// <summary>
        /// Load mechanical positions.
        /// </summary>
        /// <returns>Nothing.</returns>
        Task LoadMechanicalPositions ( );

        /// <summary>
        /// Checks changes that haven't been saved yet.
        /// </summary>
        /// <returns>True if there are pending changes. False in the other case.</returns>
        bool AreTherePendingChanges ( );

        /// <summary>
        /// Save all changes to the system file.
        /// </summary>
        /// <returns>Nothing.</returns>
        Task SavePendingChanges ( );

        /// <summary>
        /// Get a view (IEntityView) with all the mechanical positions
        /// </summary>
        Task<IEntityView<IMechanicalPosition>> GetAllMechanicalPositions ( );

        /// <summary>
        /// Update a mechanical position in the system file.
        /// </summary>
        /// <param name="mechanicalPosition">Mechanical Position with changes.</param>
        Task UpdateMechanicalPositionAsync ( IMechanicalPosition mechanicalPosition );

        /// <summary>
        /// Create a new mechanical position.
        /// </summary>
        /// <param name="mechanicalPosition">The mechanical position you want to create.</param>
        Task CreateMechanicalPositionAsync ( IMechanicalPosition mechanicalPosition );

        /// <summary>
        /// Delete a mechanical position from the system file.
        /// </summary>
        /// <param name="mechanicalPosition">The mechanical position to delete.</param>
        Task DeleteMechanicalPositionAsync ( IMechanicalPosition mechanicalPosition );

        /// <summary>
        /// Gets the num mechanical position.
        /// </summary>
        Task<int> GetNumMechanicalPosition ( );

        /// <summary>
        /// Set property IsDeleted=true in MechanicalPosition.
        /// </summary>
        /// <param name="mechanicalPosition">Mechanical position to delete.</param>
        Task SetMechanicalPositionAsDeletedAsync ( IMechanicalPosition mechanicalPosition );

        /// <summary>
        /// Set property IsDeleted=false in MechanicalPosition.
        /// </summary>
        /// <param name="mechanicalPosition">Mechanical position data.</param>
        Task SetMechanicalPositionAsNotDeletedAsync ( IMechanicalPosition mechanicalPosition );

        /// <summary>
        /// Creates a default mechanical position. Like the other operations, it takes the position
        /// to act on as a parameter.
        /// </summary>
        Task CreateDefaultMechanicalPositionAsync ( IMechanicalPosition mechanicalPosition );

        /// <summary>
        /// Updates the default mechanical position using the values carried by the given position.
        /// </summary>
        Task UpdateDefaultMechanicalPositionAsync ( IMechanicalPosition mechanicalPosition );

        #endregion
    }
}
