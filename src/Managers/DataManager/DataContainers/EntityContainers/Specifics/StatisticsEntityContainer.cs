using System.Threading.Tasks;
using Interfaces.ClassFactory;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.Entities.Systems;
using Managers.DataManager.DataContainers.EntityContainers.Base;

namespace Managers.DataManager.DataContainers.EntityContainers.Specifics
{
    /// <summary>
    /// Forwards every call to the transceiver's StatisticsDispatcher.
    /// </summary>
    public class StatisticsEntityContainer : TransceiverEntityContainer, IStatisticsEntityContainer
    {
        public StatisticsEntityContainer(IClassFactory classFactory) : base(classFactory)
        {
        }

        public Task<ISystemStatistics> GetSystemStatisticsAsync(int idInstallation, int idSystem)
        {
            return Transceiver.StatisticsDispatcher.GetSystemStatisticsAsync(idInstallation, idSystem);
        }
    }
}
