using Interfaces.Entities.Systems;
using System.Threading.Tasks;

namespace Interfaces.Services
{
    /// <summary>
    /// Interface to the service that gets information about system statistics.
    /// </summary>
    public interface IStatisticsService
    {
        /// <summary>
        /// Loads statistics for a single system, which is identified by both its installation id
        /// and its system id.
        /// </summary>
        Task<ISystemStatistics> GetSystemStatisticsAsync ( int idInstallation , int idSystem );
    }
}
