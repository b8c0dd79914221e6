using System.Threading.Tasks;

namespace Interfaces.Services
{
    /// <summary>
    /// Hands out per-installation identifier counters. The reset sets every counter of the
    /// installation back to its initial value, so ids handed out earlier may be handed out again.
    /// </summary>
    public interface IInstallationCountersService
    {
        /// <summary>
        /// Gets the next id user.
        /// </summary>
        /// <param name="idInstallation">The installation ID.</param>
        /// <returns>The next id user.</returns>
        Task<int> GetNextIDUserAsync(int idInstallation);

        /// <summary>
        /// Gets the next key holder identifier.
        /// </summary>
        /// <param name="idInstallation">The installation ID.</param>
        /// <returns>The next key holder identifier.</returns>
        Task<int> GetNextIDKeyHolderAsync(int idInstallation);

        /// <summary>
        /// Gets the next id HandOut In Header.
        /// </summary>
        /// <remarks>This ids are used to identified handouts.</remarks>
        /// <param name="idInstallation">The installation ID.</param>
        /// <returns>The next id HandOut In Header.</returns>
        Task<int> GetNextIDHandOutInHeaderAsync(int idInstallation);

        /// <summary>
        /// Gets the next id HandOut In Item.
        /// </summary>
        /// <remarks>This ids are used to identified handouts.</remarks>
        /// <param name="idInstallation">The installation ID.</param>
        /// <returns>The next id HandOut In Item.</returns>
        Task<int> GetNextIDHandOutInItemAsync(int idInstallation);

        /// <summary>
        /// Reset the installation counting by its ID
        /// </summary>
        /// <param name="id">the Installation ID</param>
        /// <returns>Nothing</returns>
        Task SetInitialInstallationCountersByIDAsync(int id);
    }
}
