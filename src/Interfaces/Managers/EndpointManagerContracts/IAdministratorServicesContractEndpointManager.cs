/*
 * Read-only WCF EndpointAddress values, one per administrator service area, alongside the settable
 * BaseAddress inherited from IServiceContractEndPointBaseAddress. Through this interface
 * BaseAddress is the only writable member, and each endpoint is get-only. Many areas, such as
 * users, installations and firmwares, also appear on the business services contract as separate
 * properties.
 */
using System.ServiceModel;
namespace Interfaces.Managers.EndpointManagerContracts
{
    /// <summary>
    /// Interfaz for Administrator service contract end point manager
    /// </summary>
    public interface IAdministratorServicesContractEndpointManager : IServiceContractEndPointBaseAddress
    {
        EndpointAddress UsersEndpoint { get; }

        EndpointAddress InstallationsEndpoint { get; }

        EndpointAddress CountersEndpoint { get; }

        EndpointAddress CompanyCountersEndpoint { get; }

        EndpointAddress SystemsEndpoint { get; }

        EndpointAddress ConfigurationEndpoint { get; }

        EndpointAddress InstallationRightsEndpoint { get; }

        EndpointAddress AAKeysEndpoint { get; }

        EndpointAddress ResellersEndpoint { get; }

        EndpointAddress DownloadersEndpoint { get; }

        EndpointAddress BootloadersEndpoint { get; }

        EndpointAddress SystemCYMENEXGeneratorEndpoint { get; }

        EndpointAddress InstallationCountersEndpoint { get; }

        EndpointAddress FirmwaresEndpoint { get; }
        
        EndpointAddress ElectronicProductsEndpoint { get; }

        EndpointAddress AuditEventsEndpoint { get; }

        EndpointAddress MulticommandEndpoint { get; }

        EndpointAddress CustomTasksEndpoint { get; }

    }
}
