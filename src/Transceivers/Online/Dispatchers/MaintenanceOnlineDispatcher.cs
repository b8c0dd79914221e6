using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Interfaces.ClassFactory;
using Interfaces.Communication.TransceiverDispatchers;
using Interfaces.Entities.Maintenance;
using OnlineSOs.Messages.Maintenance;
using OnlineSOUtils.Conversions;
using Transceivers.Online.HeimdalBusinessServicesClient;

namespace Transceivers.Online.Dispatchers
{
    /// <summary>
    /// Asks the maintenance service for the maintenance windows to announce as of now.
    /// </summary>
    public class MaintenanceOnlineDispatcher : OnlineDispatcherBase<IMaintenanceServiceContract>, IMaintenanceTransceiverDispatcher
    {
        public MaintenanceOnlineDispatcher(IClassFactory classFactory) : this(classFactory, null)
        {
        }

        /// <param name="client">The service to call; null builds it from the endpoint manager on first use.</param>
        public MaintenanceOnlineDispatcher(IClassFactory classFactory, IMaintenanceServiceContract client) : base(classFactory, client, f => f.CreateMaintenanceService())
        {
        }

        /// <summary>
        /// No answer gives an empty list.
        /// </summary>
        public Task<List<IMaintenanceItem>> GetMaintenanceWindowsToInformAsync()
        {
            return Runner.RunWithTokenRefreshAsync(() =>
            {
                var reply = Client.GetMaintenanceWindowsToInform(new GetMaintenanceListServerMessage { AccessToken = GetAccessToken(), DateNow = DateTime.Now });
                return (reply?.MaintenanceList ?? new List<OnlineSOs.Entities.MaintenanceItemSO>()).Select(MaintenanceSOConversions.MaintenanceSOToIMaintenanceItem).ToList();
            }, new List<IMaintenanceItem>());
        }
    }
}
