using Interfaces.ClassFactory;
using Interfaces.Services.ApplicationContext;

namespace Transceivers.Online.Dispatchers
{
    /// <summary>
    /// What the online dispatchers share: the session's access token, the job runner and the
    /// factory of the service clients, each taken from the class factory on first use.
    /// </summary>
    public abstract class OnlineDispatcherBase
    {
        private readonly IClassFactory _classFactory;
        private IApplicationContextService _applicationContextService;
        private WebJobRunner _runner;
        private ServiceClientFactory _clientFactory;

        protected OnlineDispatcherBase(IClassFactory classFactory, WebJobRunner runner = null)
        {
            _classFactory = classFactory;
            _runner = runner;
        }

        protected IClassFactory ClassFactory
        {
            get { return _classFactory; }
        }

        protected WebJobRunner Runner
        {
            get { return _runner ?? (_runner = new WebJobRunner(_classFactory.Managers.JobManager())); }
        }

        protected ServiceClientFactory ClientFactory
        {
            get { return _clientFactory ?? (_clientFactory = new ServiceClientFactory(_classFactory.Managers.ServiceContractEndpointManager())); }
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
