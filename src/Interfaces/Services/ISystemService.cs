using Interfaces.Entities.Systems;

using System.Threading.Tasks;

namespace Interfaces.Services
{
    /// <summary>
    /// Interface for the System service.
    /// </summary>
    public interface ISystemService
    {
        /// <summary>
        /// Gets the opened system.
        /// </summary>
        /// <returns>The opened system.</returns>
        Task<ISystem> GetSystemAsync ( );

        /// <summary>
        /// Gets the opened system.
        /// </summary>
        /// <returns>The opened system.</returns>
        ISystem GetSystem ( );

        /// <summary>
        /// Reload the System from the file.
        /// </summary>
        /// <returns>Nothing.</returns>
        Task LoadSystemAsync ( );

        /// <summary>
        /// Checks changes that haven't been saved yet.
        /// </summary>
        /// <returns>True if there are pending changes. False in the other case.</returns>
        bool AreTherePendingChanges ( );
    }
}
