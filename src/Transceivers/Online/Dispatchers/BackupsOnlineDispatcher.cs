using System.Linq;
using System.Threading.Tasks;
using CustomExceptions.Entities.Backups;
using DataModel.BackupRequests;
using Interfaces.ClassFactory;
using Interfaces.Communication.TransceiverDispatchers;
using Interfaces.Entities.BackupRequests;
using Interfaces.Entities.EntityRanges;
using Interfaces.Services.ApplicationContext;
using Interfaces.Services.Systems;
using OnlineSOs.Messages.Backups;
using OnlineSOUtils.Conversions;
using Transceivers.Online.HeimdalBusinessServicesClient;
using TransceiverUtils.Multicommands;
using Types.Entities.Misc;
using Types.General;
using UIModel.EntityRanges;

namespace Transceivers.Online.Dispatchers
{
    /// <summary>
    /// Backup and restore calls on the backups service. Requesting a backup or a restore is done
    /// for the signed-in user with the commands of the key, run before the result code is checked.
    /// </summary>
    public class BackupsOnlineDispatcher : OnlineDispatcherBase<IBackupsServiceContract>, IBakcupsTransceiverDispatcher
    {
        public BackupsOnlineDispatcher(IClassFactory classFactory, ClientMulticommandProcessor clientMulticommandProcessor) : this(classFactory, clientMulticommandProcessor, null)
        {
        }

        /// <param name="client">The service to call; null builds it from the endpoint manager on first use.</param>
        public BackupsOnlineDispatcher(IClassFactory classFactory, ClientMulticommandProcessor clientMulticommandProcessor, IBackupsServiceContract client) : base(classFactory, client, f => f.CreateBackupsService())
        {
            MulticommandProcessor = clientMulticommandProcessor;
        }

        private IApplicationContextService Context
        {
            get { return ClassFactory.Managers.ServiceManager().GetService<IApplicationContextService>(); }
        }

        /// <summary>
        /// The CYMENEX sent is the system number of the opened system.
        /// </summary>
        public Task RequestManualBackup(int idInstallation, int idSystem)
        {
            return Task.Run(() => Runner.RunWithTokenRefresh(() =>
            {
                var user = Context.User.AuthenticatedUser;
                var reply = ProcessMulticommandServerReply(Client.RequestManualBackup(new RequestManualBackupServerMessage(idInstallation, idSystem,
                    Context.Systems.OpenedSystems.GetSystemContextByIDSystem(idSystem).System.SystemNo, user.Ref_IDInstallation, user.ID, GetTokenKey())
                {
                    AccessToken = GetAccessToken()
                }));
                if (reply.ResultCode != 0)
                    throw new SystemNotBackupException(idInstallation, idSystem);
                return true;
            }, false, JobType.DispatcherRequestManualBackup));
        }

        /// <summary>
        /// Finished requests (completed, available, canceled, interrupted or without connection)
        /// are the processed ones.
        /// </summary>
        public IBackupRequestsSummary GetBackupRequestsSummary(int idUserInstallation, int idUser)
        {
            return Runner.RunWithTokenRefresh<IBackupRequestsSummary>(() =>
            {
                var requests = Client.GetBackupRequestsSummary(new BackupSystemsStatusByUserMessage
                {
                    AccessToken = GetAccessToken(),
                    TokenKey = GetTokenKey(),
                    IDUserInstallation = idUserInstallation,
                    IDUser = idUser
                }).BackupRequests.Select(BackupRequestSOConversions.BackupRequestSOToBackupRequest).ToList();
                bool IsProcessed(IBackupRequest r) => r.Status == BackupRequestStatus.Completed || r.Status == BackupRequestStatus.Available
                    || r.Status == BackupRequestStatus.Canceled || r.Status == BackupRequestStatus.BackupInterrupted || r.Status == BackupRequestStatus.ConnectionFailed;
                return new BackupRequestsSummary
                {
                    ProcessedRequests = requests.Where(IsProcessed).ToList(),
                    UnprocessedRequests = requests.Where(r => !IsProcessed(r)).ToList()
                };
            }, null, JobType.DispatcherGetBackupRequestsSummary);
        }

        public IBackupInformationsRangeInformation GetBackupsInformationRangeByCYMENEX(AACompanyCode aaCode, string cymenex, int rangeFrom, int rangeTo)
        {
            return Runner.RunWithTokenRefresh<IBackupInformationsRangeInformation>(() =>
            {
                var reply = Client.GetBackupsInformationRangeByCYMENEX(new GetBackupsInformationRangeByCYMENEXServerMessage
                {
                    AccessToken = GetAccessToken(),
                    AACompanyCode = GeneralCLIQSOConversions.AACompanyCodeToAACompanyCodeSO(aaCode),
                    CYMENEX = cymenex,
                    RangeFrom = rangeFrom,
                    RangeTo = rangeTo
                });
                var range = new BackupInformationsRangeInformation(GeneralCLIQSOConversions.AACompanyCodeSOToAACompanyCode(reply.AACompanyCode), reply.CYMENEX, reply.RangeFrom, reply.RangeTo, reply.TotalBackups);
                range.Backups.AddRange(reply.Backups.Select(BackupSOConversions.BackupInformationSOToBackupInformation));
                return range;
            }, new BackupInformationsRangeInformation(aaCode, cymenex, rangeFrom, rangeTo, 0), JobType.DispatcherGetBackupsInformationRangeByCYMENEX);
        }

        public Task RequestRestoreBackup(int idInstallation, string cymenex, int backupInfoID)
        {
            return Task.Run(() => Runner.RunWithTokenRefresh(() =>
            {
                var user = Context.User.AuthenticatedUser;
                var reply = ProcessMulticommandServerReply(Client.RequestRestoreBackup(new RequestRestoreBackupServerMessage(idInstallation, cymenex, user.Ref_IDInstallation, user.ID, backupInfoID, GetTokenKey())
                {
                    AccessToken = GetAccessToken()
                }));
                if (reply.ResultCode != 0)
                    throw new RestoreInformationNotFoundException(cymenex);
                return true;
            }, false, JobType.DispatcherRequestRestoreBackup));
        }

        public Task CleanManualRestoreRequests(string cymenex)
        {
            return Task.Run(() => Runner.RunWithTokenRefresh(() =>
            {
                Client.CleanManualRestoreRequests(new CleanManualRestoreRequestsServerMessage(cymenex) { AccessToken = GetAccessToken(), TokenKey = GetTokenKey() });
                return true;
            }, false, JobType.DispatcherCleanManualRestoreRequests));
        }

        public IRestoreSystemInformation GetRestoringSystemInformation(string cymenex)
        {
            return Runner.RunWithTokenRefresh(() => RestoreRequestSOConversions.RestoreSystemInformationSOToRestoreSystemInformation(
                Client.GetRestoringSystemInformation(new GetRestoringSystemInformation
                {
                    AccessToken = GetAccessToken(),
                    TokenKey = GetTokenKey(),
                    CYMENEX = cymenex
                }).RestoreSystemInformation), null, JobType.DispatcherGetRestoringSystemInformation);
        }

        public int CancelRestoreSystemBackup(string cymenex)
        {
            return Runner.RunWithTokenRefresh(() => Client.CancelRestoreSystemBackup(new CancelRestoringSystemMessage { AccessToken = GetAccessToken(), CYMENEX = cymenex }), 0, JobType.DispatcherCancelRestoringSystem);
        }
    }
}
