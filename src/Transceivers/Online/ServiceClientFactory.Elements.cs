namespace Transceivers.Online
{
    using HeimdalBusinessServicesClient;

    /// <summary>
    /// The clients of the system element services: electronic keys, key groups, cylinders, C keys,
    /// publishing and backups. The element pages can be large, so those take 32 MB.
    /// </summary>
    public partial class ServiceClientFactory
    {
        public IElectronicKeysServiceContract CreateElectronicKeysService()
        {
            var endpoint = _endpointManager.BusinessServices.ElectronicKeysEndpoint;
            return Create<ElectronicKeysServiceContractClient, IElectronicKeysServiceContract>(b => new ElectronicKeysServiceContractClient(b, endpoint), 32);
        }

        public ICylindersServiceContract CreateCylindersService()
        {
            var endpoint = _endpointManager.BusinessServices.CylindersEndpoint;
            return Create<CylindersServiceContractClient, ICylindersServiceContract>(b => new CylindersServiceContractClient(b, endpoint), 32);
        }

        public IKeyGroupsServiceContract CreateKeyGroupsService()
        {
            var endpoint = _endpointManager.BusinessServices.KeyGroupsEndpoint;
            return Create<KeyGroupsServiceContractClient, IKeyGroupsServiceContract>(b => new KeyGroupsServiceContractClient(b, endpoint), 32);
        }

        public ICKeysServiceContract CreateCKeysService()
        {
            var endpoint = _endpointManager.BusinessServices.CKeysEndpoint;
            return Create<CKeysServiceContractClient, ICKeysServiceContract>(b => new CKeysServiceContractClient(b, endpoint), 32);
        }

        public IPublishingServiceContract CreatePublishingService()
        {
            var endpoint = _endpointManager.BusinessServices.PublishingEndPoint;
            return Create<PublishingServiceContractClient, IPublishingServiceContract>(b => new PublishingServiceContractClient(b, endpoint), 5);
        }

        public IBackupsServiceContract CreateBackupsService()
        {
            var endpoint = _endpointManager.BusinessServices.BackupsEndPoint;
            return Create<BackupsServiceContractClient, IBackupsServiceContract>(b => new BackupsServiceContractClient(b, endpoint), 5);
        }
    }
}
