using System.Threading.Tasks;
using Interfaces.ClassFactory;
using Interfaces.Communication.TransceiverDispatchers;
using Interfaces.Services.Backups;
using OnlineSOs.Messages.CustomTasks;
using OnlineSOUtils.Conversions;
using Transceivers.Online.HeimdalAdministratorServicesClient;
using Types.General;

namespace Transceivers.Online.Dispatchers
{
    /// <summary>
    /// Starts the rebuild of the backup information list on the administrator service and reads
    /// its state.
    /// </summary>
    public class CustomTasksOnlineDispatcher : OnlineDispatcherBase<IAdministratorCustomTasksServiceContract>, ICustomTasksTransceiverDispatcher
    {
        public CustomTasksOnlineDispatcher(IClassFactory classFactory) : this(classFactory, null)
        {
        }

        /// <param name="client">The service to call; null builds it from the endpoint manager on first use.</param>
        public CustomTasksOnlineDispatcher(IClassFactory classFactory, IAdministratorCustomTasksServiceContract client) : base(classFactory, client, f => f.CreateAdministratorCustomTasksService())
        {
        }

        public Task<IRebuildBackupInfoList> GetRebuildingBackInfoListStateAsync()
        {
            return Task.Run(() => Runner.RunWithTokenRefresh(() =>
                RebuildBackupInfoListSOConversions.RebuildBackupInfoListSOToRebuildBackupInfoList(
                    Client.GetRebuildingBackInfoListState(new GetRebuildingBackupInfoListStateServerMessage { AccessToken = GetAccessToken() })),
                null, JobType.DispatcherGetRebuildBackupsListState));
        }

        public Task<IRebuildBackupInfoList> StartRebuildingBackupInfoListAsync()
        {
            return Task.Run(() => Runner.RunWithTokenRefresh(() =>
                RebuildBackupInfoListSOConversions.RebuildBackupInfoListSOToRebuildBackupInfoList(
                    Client.StartRebuildingBackupInfoList(new StartRebuildingBackupInfoListServerMessage { AccessToken = GetAccessToken() })),
                null, JobType.DispatcherStartRebuildBackupsList));
        }
    }
}
