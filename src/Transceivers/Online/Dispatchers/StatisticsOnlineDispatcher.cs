using System.Threading.Tasks;
using Interfaces.ClassFactory;
using Interfaces.Communication.TransceiverDispatchers;
using Interfaces.Entities.Systems;
using OnlineSOs.Messages.Statistics;
using OnlineSOUtils.Conversions;
using Transceivers.Online.HeimdalBusinessServicesClient;
using Types.General;

namespace Transceivers.Online.Dispatchers
{
    /// <summary>
    /// Asks the statistics service for a system's statistics, as a job of the job manager.
    /// </summary>
    public class StatisticsOnlineDispatcher : OnlineDispatcherBase<IStatisticsServiceContract>, IStatisticsTransceiverDispatcher
    {
        public StatisticsOnlineDispatcher(IClassFactory classFactory) : this(classFactory, null)
        {
        }

        /// <param name="client">The service to call; null builds it from the endpoint manager on first use.</param>
        public StatisticsOnlineDispatcher(IClassFactory classFactory, IStatisticsServiceContract client) : base(classFactory, client, f => f.CreateStatisticsService())
        {
        }

        public Task<ISystemStatistics> GetSystemStatisticsAsync(int idInstallation, int idSystem)
        {
            return Task.Run(() => Runner.RunWithTokenRefresh(() =>
            {
                var msg = new GetSystemStatisticsServerMessage { AccessToken = GetAccessToken(), IDInstallation = idInstallation, IDSystem = idSystem };
                return StatisticsSOConversions.SystemStatisticsSOToSystemStatistics(Client.GetSystemStatistics(msg));
            }, null, JobType.DispatcherGetSystemStatisticsAsync));
        }
    }
}
