namespace Transceivers.Online
{
    using HeimdalAdministratorServicesClient;
    using HeimdalBusinessServicesClient;

    /// <summary>
    /// Clients of the users, installations, systems, customization, AA keys, audit events and
    /// resellers dispatchers.
    /// </summary>
    public partial class ServiceClientFactory
    {
        public IUsersServiceContract CreateUsersService()
        {
            var endpoint = _endpointManager.BusinessServices.UsersEndpoint;
            return Create<UsersServiceContractClient, IUsersServiceContract>(b => new UsersServiceContractClient(b, endpoint), 5);
        }

        public IAdministratorUsersServiceContract CreateAdministratorUsersService()
        {
            var endpoint = _endpointManager.AdministratorServices.UsersEndpoint;
            return Create<AdministratorUsersServiceContractClient, IAdministratorUsersServiceContract>(b => new AdministratorUsersServiceContractClient(b, endpoint), 5);
        }

        public IInstallationsServiceContract CreateInstallationsService()
        {
            var endpoint = _endpointManager.BusinessServices.InstallationsEndpoint;
            return Create<InstallationsServiceContractClient, IInstallationsServiceContract>(b => new InstallationsServiceContractClient(b, endpoint), 5);
        }

        public IAdministratorInstallationsServiceContract CreateAdministratorInstallationsService()
        {
            var endpoint = _endpointManager.AdministratorServices.InstallationsEndpoint;
            return Create<AdministratorInstallationsServiceContractClient, IAdministratorInstallationsServiceContract>(b => new AdministratorInstallationsServiceContractClient(b, endpoint), 5);
        }

        public ISystemsServiceContract CreateSystemsService()
        {
            var endpoint = _endpointManager.BusinessServices.SystemsEndpoint;
            return Create<SystemsServiceContractClient, ISystemsServiceContract>(b => new SystemsServiceContractClient(b, endpoint), 5);
        }

        public IAdministratorSystemsServiceContract CreateAdministratorSystemsService()
        {
            var endpoint = _endpointManager.AdministratorServices.SystemsEndpoint;
            return Create<AdministratorSystemsServiceContractClient, IAdministratorSystemsServiceContract>(b => new AdministratorSystemsServiceContractClient(b, endpoint), 5);
        }

        public IInstallationRightsServiceContract CreateInstallationRightsService()
        {
            var endpoint = _endpointManager.BusinessServices.InstallationRightsEndpoint;
            return Create<InstallationRightsServiceContractClient, IInstallationRightsServiceContract>(b => new InstallationRightsServiceContractClient(b, endpoint), 5);
        }

        public IAdministratorInstallationRightsServiceContract CreateAdministratorInstallationRightsService()
        {
            var endpoint = _endpointManager.AdministratorServices.InstallationRightsEndpoint;
            return Create<AdministratorInstallationRightsServiceContractClient, IAdministratorInstallationRightsServiceContract>(b => new AdministratorInstallationRightsServiceContractClient(b, endpoint), 5);
        }

        public ISetupOptionsServiceContract CreateSetupOptionsService()
        {
            var endpoint = _endpointManager.BusinessServices.SetupOptionsEndpoint;
            return Create<SetupOptionsServiceContractClient, ISetupOptionsServiceContract>(b => new SetupOptionsServiceContractClient(b, endpoint), 5);
        }

        public IConfigurationServiceContract CreateConfigurationService()
        {
            var endpoint = _endpointManager.BusinessServices.ConfigurationEndpoint;
            return Create<ConfigurationServiceContractClient, IConfigurationServiceContract>(b => new ConfigurationServiceContractClient(b, endpoint), 5);
        }

        public IAdministratorConfigurationServiceContract CreateAdministratorConfigurationService()
        {
            var endpoint = _endpointManager.AdministratorServices.ConfigurationEndpoint;
            return Create<AdministratorConfigurationServiceContractClient, IAdministratorConfigurationServiceContract>(b => new AdministratorConfigurationServiceContractClient(b, endpoint), 5);
        }

        public IAAKeysServiceContract CreateAAKeysService()
        {
            var endpoint = _endpointManager.BusinessServices.AAKeysEndpoint;
            return Create<AAKeysServiceContractClient, IAAKeysServiceContract>(b => new AAKeysServiceContractClient(b, endpoint), 5);
        }

        public IAdministratorAAKeysServiceContract CreateAdministratorAAKeysService()
        {
            var endpoint = _endpointManager.AdministratorServices.AAKeysEndpoint;
            return Create<AdministratorAAKeysServiceContractClient, IAdministratorAAKeysServiceContract>(b => new AdministratorAAKeysServiceContractClient(b, endpoint), 5);
        }

        public IAdministratorAuditEventsServiceContract CreateAdministratorAuditEventsService()
        {
            var endpoint = _endpointManager.AdministratorServices.AuditEventsEndpoint;
            return Create<AdministratorAuditEventsServiceContractClient, IAdministratorAuditEventsServiceContract>(b => new AdministratorAuditEventsServiceContractClient(b, endpoint), 5);
        }

        public IResellersServiceContract CreateResellersService()
        {
            var endpoint = _endpointManager.BusinessServices.ResellersEndpoint;
            return Create<ResellersServiceContractClient, IResellersServiceContract>(b => new ResellersServiceContractClient(b, endpoint), 5);
        }

        public IAdministratorResellerServiceContract CreateAdministratorResellerService()
        {
            var endpoint = _endpointManager.AdministratorServices.ResellersEndpoint;
            return Create<AdministratorResellerServiceContractClient, IAdministratorResellerServiceContract>(b => new AdministratorResellerServiceContractClient(b, endpoint), 5);
        }
    }
}
