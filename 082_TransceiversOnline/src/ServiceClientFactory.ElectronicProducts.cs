namespace Transceivers.Online
{
    using HeimdalAdministratorServicesClient;
    using HeimdalSecurityTokenServicesClient;

    /// <summary>
    /// The clients of the security token service and of the administrator services that hold the
    /// electronic products, their binaries and the counters.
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
    }
}
