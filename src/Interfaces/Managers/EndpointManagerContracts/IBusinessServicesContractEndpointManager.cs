/*
 * Read-only WCF EndpointAddress values, one per business service area, plus the settable
 * BaseAddress inherited from IServiceContractEndPointBaseAddress. It is the largest of the
 * endpoint contracts shown, covering authentication, installation data, keys, cylinders, firmware,
 * publishing, maintenance, backups and diagnostics. Property names mix the Endpoint and EndPoint
 * spellings, so callers must match each one exactly.
 */
using System.ServiceModel;
using Interfaces.Entities.Systems;

namespace Interfaces.Managers.EndpointManagerContracts
{
    /// <summary>
    /// Interfaz for Administrator service contract end point manager
    /// </summary>
    public interface IBusinessServicesContractEndpointManager : IServiceContractEndPointBaseAddress
    {
        /// <summary>
        /// Among the four endpoint contracts shown, only this one exposes an authentication
        /// endpoint.
        /// </summary>
        EndpointAddress UserAuthenticationEndpoint { get; }

        EndpointAddress UsersEndpoint { get; }

        EndpointAddress InstallationsEndpoint { get; }

        EndpointAddress ConfigurationEndpoint { get; }

        EndpointAddress InstallationRightsEndpoint { get; }

        EndpointAddress SetupOptionsEndpoint { get; }

        EndpointAddress CountersEndpoint { get; }

        EndpointAddress CompanyCountersEndpoint { get; }

        EndpointAddress CustomersEndpoint { get; }

        EndpointAddress EncryptionKeysEndpoint { get; }

        EndpointAddress SystemsEndpoint { get; }

        EndpointAddress BrandingCodesEndpoint { get; }

        EndpointAddress DefaultSelectionsEndpoint { get; }

        EndpointAddress PickedFieldsEndpoint { get; }

        EndpointAddress AAKeysEndpoint { get; }

        EndpointAddress ResellersEndpoint { get; }

        EndpointAddress DownloadersEndpoint { get; }

        EndpointAddress BootloadersEndpoint { get; }

        EndpointAddress InstallationCountersEndpoint { get; }

        EndpointAddress FirmwaresEndpoint { get; }

        EndpointAddress ElectronicProductsEndpoint { get; }
        
        /// <summary>
        /// Electronic keys, key groups and cylinders appear here but not on the administrator
        /// contract.
        /// </summary>
        EndpointAddress ElectronicKeysEndpoint { get; }
        
        EndpointAddress KeyGroupsEndpoint { get; }
        
        EndpointAddress CylindersEndpoint { get; }
        
        EndpointAddress MechanicalPositionsEndpoint { get; }

        EndpointAddress CKeysEndpoint { get; }
        
        EndpointAddress MulticommandEndpoint { get; }
        
        EndpointAddress TestEndpoint { get; }

        EndpointAddress OthersEndpoint { get; }

        EndpointAddress CryptoEndpoint { get; }

        EndpointAddress KeyAccessesEndpoint { get; }

        EndpointAddress StatisticsEndpoint { get; }

        /// <summary>
        /// Spelled EndPoint, as are the next five properties; CylinderGroupsEndpoint goes back to
        /// the Endpoint spelling.
        /// </summary>
        EndpointAddress PublishingEndPoint { get; }

        EndpointAddress MaintenanceEndPoint { get; }

        EndpointAddress WipeEndPoint { get; }

        EndpointAddress RemotePDsEndPoint { get; }

        EndpointAddress BackupsEndPoint { get; }

        EndpointAddress DiagnosticsEndPoint { get; }

        EndpointAddress CylinderGroupsEndpoint { get; }
    }
}
