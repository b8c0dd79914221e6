using System;
using Interfaces.ClassFactory;
using Interfaces.PDCommandProcessor;
using Interfaces.Services;
using Interfaces.Services.ApplicationContext;
using Interfaces.Utils;
using OnlineSOs.Misc.TokenKey;
using OnlineSOs.Replies.Special;
using OnlineSOUtils.Conversions;
using OnlineSOUtils.Utils;
using TransceiverUtils.Multicommands;
using TransceiversUtils.Online;
using Transceivers.Online.HeimdalBusinessServicesClient;

namespace Transceivers.Online.Dispatchers
{
    /// <summary>
    /// What the online dispatchers share: the session's access token, the job runner and the
    /// service client, each taken from the class factory on first use unless given.
    /// </summary>
    public abstract class OnlineDispatcherBase<TClient> where TClient : class
    {
        private readonly IClassFactory _classFactory;
        private IApplicationContextService _applicationContextService;
        private WebJobRunner _runner;
        private readonly Func<ServiceClientFactory, TClient> _createClient;
        private TClient _client;
        private ClientMulticommandProcessor _multicommandProcessor;
        private IMulticommandResultsServiceClient _multicommandClient;

        /// <param name="client">The service to call; null builds it with createClient from the endpoint manager on first use.</param>
        protected OnlineDispatcherBase(IClassFactory classFactory, TClient client, Func<ServiceClientFactory, TClient> createClient)
        {
            _classFactory = classFactory;
            _client = client;
            _createClient = createClient;
        }

        /// <summary>
        /// The processor that runs the client commands of a multicommand reply; set by the
        /// dispatchers whose calls answer with one.
        /// </summary>
        protected ClientMulticommandProcessor MulticommandProcessor
        {
            set { _multicommandProcessor = value; }
        }

        /// <summary>
        /// The service the command results go back to; null builds the business multicommand
        /// client on first use.
        /// </summary>
        protected IMulticommandResultsServiceClient MulticommandClient
        {
            get
            {
                if (_multicommandClient == null)
                {
                    var client = new BusinessMulticommandServiceContractClient(BindingFactory.GenerateAlvelioServiceBinding(), _classFactory.Managers.ServiceContractEndpointManager().BusinessServices.MulticommandEndpoint);
                    client.ClientCredentials.ClientCertificate.Certificate = BindingFactory.GetClientCertificate();
                    _multicommandClient = client;
                }
                return _multicommandClient;
            }
            set { _multicommandClient = value; }
        }

        protected IClassFactory ClassFactory
        {
            get { return _classFactory; }
        }

        protected WebJobRunner Runner
        {
            get { return _runner ?? (_runner = new WebJobRunner(_classFactory.Managers.JobManager())); }
        }

        protected TClient Client
        {
            get { return _client ?? (_client = _createClient(Factory)); }
        }

        protected ServiceClientFactory Factory
        {
            get { return new ServiceClientFactory(_classFactory.Managers.ServiceContractEndpointManager()); }
        }

        private IApplicationContextService ApplicationContextService
        {
            get { return _applicationContextService ?? (_applicationContextService = _classFactory.Managers.ServiceManager().GetService<IApplicationContextService>()); }
        }

        protected TokenKeySO GetTokenKey()
        {
            return TokenKeySOConversions.TokenKeyToTokenKeySO(ApplicationContextService.Session.TokenKey);
        }

        /// <summary>
        /// Runs the client commands of a reply (the key's commands, with the PIN/PUK and system
        /// PIN code prompts and messages they need) until the server is done, and gives the last
        /// reply.
        /// </summary>
        protected MulticommandServerReply ProcessMulticommandServerReply(MulticommandServerReply reply)
        {
            var serviceManager = _classFactory.Managers.ServiceManager();
            var actionManager = _classFactory.Managers.ActionManager();
            return _multicommandProcessor.ProcessClientCommands(
                ApplicationContextService.Session.AccessToken, MulticommandClient,
                serviceManager.GetService<ICLIQAPIService>(),
                (IPINPUKShowingManager)actionManager.UserAuthenticationActions,
                (IPINCodeShowingManager)actionManager.SystemIDCardActions,
                _classFactory.Dialogs.GenerateMessageDialog(), serviceManager.GetService<ILoggerService>(), reply);
        }

        /// <summary>
        /// Runs the reply's client commands and gives the last reply; a result code other than 0
        /// raises the exception the caller names.
        /// </summary>
        protected MulticommandServerReply Process(MulticommandServerReply reply, Func<Exception> error)
        {
            reply = ProcessMulticommandServerReply(reply);
            if (reply.ResultCode != 0)
                throw error();
            return reply;
        }

        protected T ProcessData<T>(MulticommandServerReply reply, Func<Exception> error)
        {
            return MulticommandDataSerializer.DeserializeMulticommandData<T>(Process(reply, error).Data);
        }

        /// <summary>
        /// Read on every call, so a refreshed token is sent when the runner repeats a call.
        /// </summary>
        protected string GetAccessToken()
        {
            return ApplicationContextService.Session.AccessToken.GetData();
        }
    }
}
