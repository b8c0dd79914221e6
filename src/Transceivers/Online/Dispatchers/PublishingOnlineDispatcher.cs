using System.Linq;
using System.Threading.Tasks;
using CustomExceptions.Entities.Publishing;
using DataModel.PublishingRequests;
using Interfaces.ClassFactory;
using Interfaces.Communication.TransceiverDispatchers;
using Interfaces.Entities.PublishingRequests;
using Interfaces.Services;
using Interfaces.Services.ApplicationContext;
using OnlineSOs.Messages.Publishing;
using OnlineSOUtils.Conversions;
using Transceivers.Online.HeimdalBusinessServicesClient;
using TransceiverUtils.Multicommands;
using Types.Entities.Misc;
using Types.General;

namespace Transceivers.Online.Dispatchers
{
    /// <summary>
    /// Publishing calls on the publishing service. A system is published for the signed-in user
    /// with the commands of the key, run before the result code is checked.
    /// </summary>
    public class PublishingOnlineDispatcher : OnlineDispatcherBase<IPublishingServiceContract>, IPublishingTransceiverDispatcher
    {
        public PublishingOnlineDispatcher(IClassFactory classFactory, ClientMulticommandProcessor clientMulticommandProcessor) : this(classFactory, clientMulticommandProcessor, null)
        {
        }

        /// <param name="client">The service to call; null builds it from the endpoint manager on first use.</param>
        public PublishingOnlineDispatcher(IClassFactory classFactory, ClientMulticommandProcessor clientMulticommandProcessor, IPublishingServiceContract client) : base(classFactory, client, f => f.CreatePublishingService())
        {
            MulticommandProcessor = clientMulticommandProcessor;
        }

        /// <summary>
        /// The CYMENEX sent is the system's own number, as the server holds it: a system of the
        /// list is published whether it is open or not.
        /// </summary>
        public Task PublishSystem(int idInstallation, int idSystem)
        {
            return Task.Run(() => Runner.RunWithTokenRefresh(() =>
            {
                var services = ClassFactory.Managers.ServiceManager();
                var user = services.GetService<IApplicationContextService>().User.AuthenticatedUser;
                var reply = ProcessMulticommandServerReply(Client.PublishSystem(new PublishSystemServerMessage(idInstallation, idSystem, user.Ref_IDInstallation, user.ID,
                    services.GetService<ISystemsService>().GetSystemByID(idInstallation, idSystem).SystemNo, GetTokenKey(), null)
                {
                    AccessToken = GetAccessToken()
                }));
                if (reply.ResultCode != 0)
                    throw new SystemNotPublishedException(idInstallation, idSystem);
                return true;
            }, false, JobType.DispatcherPublishSystem));
        }

        /// <summary>
        /// The signed-in user's requests; completed and canceled ones are the processed ones.
        /// </summary>
        public IPublishingRequestsSummary GetPublishingRequestsSummary()
        {
            return Runner.RunWithTokenRefresh<IPublishingRequestsSummary>(() =>
            {
                var requests = Client.GetPublishingRequestsSummary(new PublishgSystemsStatusByUserMessage { AccessToken = GetAccessToken(), TokenKey = GetTokenKey() })
                    .PublishingRequests.Select(PublishRequestSOConversions.PublishingRequestSOToPublishingRequest).ToList();
                bool IsProcessed(IPublishingRequest r) => r.Status == PublishingRequestStatus.Completed || r.Status == PublishingRequestStatus.Canceled;
                return new PublishingRequestsSummary
                {
                    ProcessedRequests = requests.Where(IsProcessed).ToList(),
                    UnprocessedRequests = requests.Where(r => !IsProcessed(r)).ToList()
                };
            }, null, JobType.DispatcherGetPublishingRequestsSummary);
        }
    }
}
