using Interfaces.Entities.Systems;
using System.Threading.Tasks;

namespace Interfaces.Services
{
    /// <summary>
    /// System counters service. It works directly over the system file.
    /// </summary>
    public interface ISystemCountersService
    {
        /// <summary>
        /// Load system counters.
        /// </summary>
        /// <returns>Nothing.</returns>
        Task LoadSystemCountersAsync ( );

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
        /// Get the next ID mechanical position counter.
        /// </summary>
        /// <returns>The next ID mechanical position.</returns>
        Task<int> GetNextIDMechanicalPositionAsync ( );

        /// <summary>
        /// Get the next ID mechanical key counter.
        /// </summary>
        /// <returns>The next mechanical key id.</returns>
        Task<int> GetNextIDMechanicalKeyAsync ( );

        /// <summary>
        /// Get the next ID cylider.
        /// </summary>
        /// <returns>The next cylider ID.</returns>
        Task<int> GetNextIDCylinderAsync ( );

        /// <summary>
        /// Get the next ID electronic key Ccunter.
        /// </summary>
        /// <returns>the next electronic key id.</returns>
        Task<int> GetNextIDElectronicKeyAsync ( );

        /// <summary>
        /// Get the next remote PD ID.
        /// </summary>
        /// <returns>The next remote PD ID.</returns>
        Task<int> GetNextIDRemotePDAsync ( );

        /// <summary>
        /// Get the next local PD ID.
        /// </summary>
        /// <returns>The next local PD ID.</returns>
        Task<int> GetNextIDLocalPDAsync ( );

        /// <summary>
        /// Gets the next CKey id.
        /// </summary>
        /// <returns>The next CKey id.</returns>
        Task<int> GetNextIDCKeyAsync ( );

        /// <summary>
        /// Each call hands out the next value of its counter. Values change in memory and are
        /// written to the system file only through SavePendingChanges.
        /// </summary>
        Task<int> GetNextMasterCKeySecurityUIDAsync ( );

        Task<int> GetNextCKeySecurityUIDAsync ( );

        Task<int> GetNextKeyGroupSecurityGroupAsync ( );

        Task<int> GetNextSubMasterCKeySecurityUIDAsync ( );

        /// <summary>
        /// The security UID and group counters are separate from the entity id counters, so each
        /// sequence advances independently.
        /// </summary>
        Task<int> GetNextCylinderSecurityGroupAsync ( );
    }
}
