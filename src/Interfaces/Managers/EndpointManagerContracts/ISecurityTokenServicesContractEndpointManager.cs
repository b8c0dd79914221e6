using System.ServiceModel;

namespace Interfaces.Managers.EndpointManagerContracts
{
    /// <summary>
    /// Interfaz for SecurityTokenServices service contract end point manager
    /// </summary>
    public interface ISecurityTokenServicesContractEndpointManager : IServiceContractEndPointBaseAddress
    {
        /// <summary>
        /// WCF endpoint address for the security token service contract.
        /// </summary>
        EndpointAddress SecurityTokenEndpoint { get; }
    }
}
