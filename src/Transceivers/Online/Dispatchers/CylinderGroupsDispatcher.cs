namespace Transceivers.Online.Dispatchers
{
    using Interfaces.ClassFactory;
    using Interfaces.Entities.Systems;
    using Interfaces.Services.ApplicationContext;

    using Optional;

    using OnlineSOs.Entities;
    using OnlineSOs.Enumerations;
    using OnlineSOs.Messages.Cylinders;
    using OnlineSOs.Messages.KeyGroups;

    using Transceivers.Online.HeimdalBusinessServicesClient;
    using TransceiversUtils.Online;

    /// <summary>
    /// Asks the cylinder groups service for one page of a system's groups, through the runner
    /// that refreshes the access token. The token is read on each attempt.
    /// </summary>
    public class CylinderGroupsDispatcher : ICylinderGroupsDispatcher
    {
        private readonly IClassFactory _classFactory;
        private readonly WebJobRunner _runner;
        private readonly IApplicationContextService _applicationContext;
        private CylinderGroupsServiceContractClient _client;

        public CylinderGroupsDispatcher(IClassFactory classFactory, WebJobRunner runner, IApplicationContextService applicationContext)
        {
            _classFactory = classFactory;
            _runner = runner;
            _applicationContext = applicationContext;
        }

        private CylinderGroupsServiceContractClient Client
        {
            get
            {
                if (_client == null)
                {
                    _client = new CylinderGroupsServiceContractClient(BindingFactory.GenerateAlvelioServiceBinding(),
                        _classFactory.Managers.ServiceContractEndpointManager().BusinessServices.CylinderGroupsEndpoint);
                    _client.ClientCredentials.ClientCertificate.Certificate = BindingFactory.GetClientCertificate();
                }
                return _client;
            }
        }

        public SystemCylinderGroupsSO GetGroupsRangeBySystem(ISystem system, PageIndex pageIndex, int pageSize, Sorting<GroupSortingField>? sorting, Option<string> filter)
        {
            return _runner.RunWithTokenRefresh(() => Client.GetCylinderGroupsRange(new GetGroupsRangeServerMessage
            {
                AccessToken = _applicationContext.Session.AccessToken.GetData(),
                IDInstallation = system.Ref_IDInstallation,
                IDSystem = system.ID,
                PageIndex = pageIndex,
                PageSize = pageSize,
                Sorting = sorting,
                Filter = filter
            }));
        }
    }
}
