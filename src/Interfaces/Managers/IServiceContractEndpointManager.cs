/*
 * Gathers the four endpoint contracts, for security token, business, administrator and enrolment
 * services, each with its own BaseAddress, together with a parameterless LoadBaseAddresses method.
 */
using Interfaces.Managers.EndpointManagerContracts;
using Types.Services;
using System.ServiceModel;

namespace Interfaces.Managers
{
    /// <summary>
    /// Interfaz for the service contract end point manager.
    /// </summary>
    public interface IServiceContractEndpointManager
    {
        void LoadBaseAddresses();

        ISecurityTokenServicesContractEndpointManager SecurityTokenServices { get; }

        IBusinessServicesContractEndpointManager BusinessServices { get; }

        IAdministratorServicesContractEndpointManager AdministratorServices { get; }

        IEnrolmentServicesContractEndpointManager EnrolmentServices { get; }

    }
}
