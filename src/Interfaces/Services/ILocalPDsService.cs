using Interfaces.Collections;
using Interfaces.Entities.Systems;
using System.Threading.Tasks;

using Types.Entities.CLIQ;

namespace Interfaces.Services
{
    /// <summary>
    /// Local PDs service.  It works directly over the system file.
    /// </summary>
    public interface ILocalPDsService
    {
        /// <summary>
        /// Load local PDs.
        /// </summary>
        /// <returns>Nothing.</returns>
        Task LoadLocalPDs ( );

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
        /// Gets all the local PDs.
        /// </summary>
        /// <returns>Collection of <see cref="ILocalPD"/>.</returns>
        Task<IEntityView<ILocalPD>> GeAllLocalPDs ( );

        /// <summary>
        /// Gets the local PDs by type.
        /// </summary>
        /// <param name="localPDType">The type of the local PDs to get.</param>
        /// <returns>Collection of <see cref="ILocalPD"/>.</returns>
        Task<IEntityView<ILocalPD>> GetLocalPDsByType ( LocalPDType localPDType );

        /// <summary>
        /// Updates the local PD in the system file.
        /// </summary>
        /// <param name="localPD">The local PD.</param>
        Task UpdateLocalPDAsync ( ILocalPD localPD );

        /// <summary>
        /// Create and add the given PD in to the system file.
        /// </summary>
        /// <param name="localPD">The local PD.</param>
        /// <returns>Nothing.</returns>
        Task CreateLocalPDAsync ( ILocalPD localPD );

        /// <summary>
        /// Deletes the local PD from the system file.
        /// </summary>
        /// <param name="localPD">The PD to delete.</param>
        Task DeleteLocalPDAsync ( ILocalPD localPD );

        /// <summary>
        /// Set local PD as deleted.
        /// </summary>
        /// <param name="localPD">PD that will be deleted</param>
        /// <returns>Nothing</returns>
        Task SetLocalPDAsDeletedAsync ( ILocalPD localPD );

        /// <summary>
        /// Set local PD as not deleted, fires when the user saves the System.
        /// </summary>
        /// <param name="localPD">PD that will be restored</param>
        /// <returns>Nothing</returns>
        Task SetLocalPDAsNotDeletedAsync ( ILocalPD localPD );

        /// <summary>
        /// Gets the num local PDs.
        /// </summary>
        /// <returns>The number of local PDs.</returns>
        Task<int> GetNumLocalPDsAsync ( );

        /// <summary>
        /// Gets the number of local PDs by type.
        /// </summary>
        /// <param name="localPDType">The type of the local PD.</param>
        /// <returns>The number of local PDs.</returns>
        Task<int> GetNumLocalPDsByTypeAsync ( LocalPDType localPDType );

        /// <summary>
        /// Gets the num local PDs.
        /// </summary>
        /// <returns>The number of local PDs.</returns>
        int GetNumLocalPDs ( );

        /// <summary>
        /// Gets the number of local PDs by type.
        /// </summary>
        /// <param name="localPDType">The type of the local PD.</param>
        /// <returns>The number of local PDs.</returns>
        int GetNumLocalPDsByType ( LocalPDType localPDType );

        /// <summary>
        /// Get the local Pd by ID.
        /// </summary>
        /// <param name="id">The local PD Identifier</param>
        /// <returns>The local PD with argument ID.</returns>
        ILocalPD GetLocalPDByID ( int id );
    }
}
