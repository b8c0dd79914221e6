using System;
using Interfaces.ClassFactory;
using Interfaces.Services.ApplicationContext;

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

        /// <param name="client">The service to call; null builds it with createClient from the endpoint manager on first use.</param>
        protected OnlineDispatcherBase(IClassFactory classFactory, TClient client, Func<ServiceClientFactory, TClient> createClient)
        {
            _classFactory = classFactory;
            _client = client;
            _createClient = createClient;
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
            get { return _client ?? (_client = _createClient(new ServiceClientFactory(_classFactory.Managers.ServiceContractEndpointManager()))); }
        }

        private IApplicationContextService ApplicationContextService
        {
            get { return _applicationContextService ?? (_applicationContextService = _classFactory.Managers.ServiceManager().GetService<IApplicationContextService>()); }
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
