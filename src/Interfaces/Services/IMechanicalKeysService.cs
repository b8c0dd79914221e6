using Interfaces.Collections;
using Interfaces.Entities.Systems;
using System.Threading.Tasks;

using Types.Entities.CLIQ;

namespace Interfaces.Services
{
    /// <summary>
    /// Interfaz del servicio de MechanicalKeys.
    /// </summary>
    public interface IMechanicalKeysService
    {
        /// <summary>
        /// Load mechanical keys.
        /// </summary>
        /// <returns>Nothing.</returns>
        Task LoadMechanicalKeys ( );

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
        /// Set keyMechanical as not deleted, fires when the user saves the System.
        /// </summary>
        /// <param name="mechanicalKey">KeyMechanical that will be restored</param>
        /// <returns>Nothing</returns>
        Task SetKeyAsNotDeletedAsync ( IMechanicalKey mechanicalKey );
    }
}
