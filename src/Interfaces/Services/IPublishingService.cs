using Interfaces.Entities.PublishingRequests;

using System.Threading.Tasks;

namespace Interfaces.Services
{
    /// <summary>
    /// Service to get publishing information.
    /// </summary>
    public interface IPublishingService
    {
        /// <summary>
        /// Gets the publishing status.
        /// </summary>
        /// <returns>The publishing status.</returns>
        IPublishingRequestsSummary GetPublishingStatus ( );

        /// <summary>
        /// Publishes the system.
        /// </summary>
        /// <param name="idInstallation">The id installation.</param>
        /// <param name="idSystem">The id system.</param>
        /// <returns>Ignore</returns>
        Task PublishSystem ( int idInstallation , int idSystem );
    }
}
