namespace Transceivers.Online
{
    using HeimdalAdministratorServicesClient;
    using HeimdalSecurityTokenServicesClient;

    /// <summary>
    /// The clients of the security token service and of the services that hold the electronic
    /// products, their binaries, the remote programming devices and the diagnostics.
    /// </summary>
    public partial class ServiceClientFactory
    {
        public ISecurityTokenServiceContract CreateSecurityTokenService()
        {
            var endpoint = _endpointManager.SecurityTokenServices.SecurityTokenEndpoint;
            return Create<SecurityTokenServiceContractClient, ISecurityTokenServiceContract>(
                b => new SecurityTokenServiceContractClient(b, endpoint), 5);
        }
        public IAdministratorSystemCYMENEXGeneratorServiceContract CreateAdministratorSystemCYMENEXGeneratorService()
        {
            var endpoint = _endpointManager.AdministratorServices.SystemCYMENEXGeneratorEndpoint;
            return Create<AdministratorSystemCYMENEXGeneratorServiceContractClient, IAdministratorSystemCYMENEXGeneratorServiceContract>(
                b => new AdministratorSystemCYMENEXGeneratorServiceContractClient(b, endpoint), 5);
        }
        public Interfaces.PDCommandProcessor.IMulticommandResultsServiceClient CreateAdministratorMulticommandService()
        {
            var endpoint = _endpointManager.AdministratorServices.MulticommandEndpoint;
            return Create<AdministratorMulticommandServiceContractClient, IAdministratorMulticommandServiceContract>(
                b => new AdministratorMulticommandServiceContractClient(b, endpoint), 5);
        }

        public IAdministratorFirmwaresServiceContract CreateAdministratorFirmwaresService()
        {
            var endpoint = _endpointManager.AdministratorServices.FirmwaresEndpoint;
            return Create<AdministratorFirmwaresServiceContractClient, IAdministratorFirmwaresServiceContract>(
                b => new AdministratorFirmwaresServiceContractClient(b, endpoint), 5);
        }

        public HeimdalBusinessServicesClient.IFirmwaresServiceContract CreateFirmwaresService()
        {
            var endpoint = _endpointManager.BusinessServices.FirmwaresEndpoint;
            return Create<HeimdalBusinessServicesClient.FirmwaresServiceContractClient, HeimdalBusinessServicesClient.IFirmwaresServiceContract>(
                b => new HeimdalBusinessServicesClient.FirmwaresServiceContractClient(b, endpoint), 5);
        }
        public IAdministratorDownloadersServiceContract CreateAdministratorDownloadersService()
        {
            var endpoint = _endpointManager.AdministratorServices.DownloadersEndpoint;
            return Create<AdministratorDownloadersServiceContractClient, IAdministratorDownloadersServiceContract>(
                b => new AdministratorDownloadersServiceContractClient(b, endpoint), 5);
        }

        public HeimdalBusinessServicesClient.IDownloadersServiceContract CreateDownloadersService()
        {
            var endpoint = _endpointManager.BusinessServices.DownloadersEndpoint;
            return Create<HeimdalBusinessServicesClient.DownloadersServiceContractClient, HeimdalBusinessServicesClient.IDownloadersServiceContract>(
                b => new HeimdalBusinessServicesClient.DownloadersServiceContractClient(b, endpoint), 5);
        }
        public IAdministratorBootloadersServiceContract CreateAdministratorBootloadersService()
        {
            var endpoint = _endpointManager.AdministratorServices.BootloadersEndpoint;
            return Create<AdministratorBootloadersServiceContractClient, IAdministratorBootloadersServiceContract>(
                b => new AdministratorBootloadersServiceContractClient(b, endpoint), 5);
        }

        public HeimdalBusinessServicesClient.IBootloadersServiceContract CreateBootloadersService()
        {
            var endpoint = _endpointManager.BusinessServices.BootloadersEndpoint;
            return Create<HeimdalBusinessServicesClient.BootloadersServiceContractClient, HeimdalBusinessServicesClient.IBootloadersServiceContract>(
                b => new HeimdalBusinessServicesClient.BootloadersServiceContractClient(b, endpoint), 5);
        }
        public HeimdalBusinessServicesClient.IRemotePDsServiceContract CreateRemotePDsService()
        {
            var endpoint = _endpointManager.BusinessServices.RemotePDsEndPoint;
            return Create<HeimdalBusinessServicesClient.RemotePDsServiceContractClient, HeimdalBusinessServicesClient.IRemotePDsServiceContract>(
                b => new HeimdalBusinessServicesClient.RemotePDsServiceContractClient(b, endpoint), 5);
        }
        public HeimdalBusinessServicesClient.IDiagnosticsServiceContract CreateDiagnosticsService()
        {
            var endpoint = _endpointManager.BusinessServices.DiagnosticsEndPoint;
            return Create<HeimdalBusinessServicesClient.DiagnosticsServiceContractClient, HeimdalBusinessServicesClient.IDiagnosticsServiceContract>(
                b => new HeimdalBusinessServicesClient.DiagnosticsServiceContractClient(b, endpoint), 5);
        }
        public HeimdalBusinessServicesClient.IElectronicProductsServiceContract CreateElectronicProductsService()
        {
            var endpoint = _endpointManager.BusinessServices.ElectronicProductsEndpoint;
            return Create<HeimdalBusinessServicesClient.ElectronicProductsServiceContractClient, HeimdalBusinessServicesClient.IElectronicProductsServiceContract>(
                b => new HeimdalBusinessServicesClient.ElectronicProductsServiceContractClient(b, endpoint), 5);
        }
        public Interfaces.PDCommandProcessor.IMulticommandResultsServiceClient CreateBusinessMulticommandService()
        {
            var endpoint = _endpointManager.BusinessServices.MulticommandEndpoint;
            return Create<HeimdalBusinessServicesClient.BusinessMulticommandServiceContractClient, HeimdalBusinessServicesClient.IBusinessMulticommandServiceContract>(
                b => new HeimdalBusinessServicesClient.BusinessMulticommandServiceContractClient(b, endpoint), 5);
        }
    }
}
