/*
 * Fetches statistics for one system, addressed by installation and system ids.
 */
using Interfaces.Entities.Systems;
using System.Threading.Tasks;

namespace Interfaces.DataContainers.EntityContainers.Specifics
{
    public interface IStatisticsEntityContainer
    {
        Task<ISystemStatistics> GetSystemStatisticsAsync(int idInstallation, int idSystem);

        void ClearData();
    }
}
