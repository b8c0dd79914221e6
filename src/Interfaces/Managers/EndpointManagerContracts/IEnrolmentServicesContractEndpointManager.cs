using System.ServiceModel;

namespace Interfaces.Managers.EndpointManagerContracts
{
    /// <summary>
    /// Interfaz for Administrator service contract end point manager
    /// </summary>
    public interface IEnrolmentServicesContractEndpointManager : IServiceContractEndPointBaseAddress
    {
        /// <summary>
        /// WCF endpoint address for the enrolment service contract.
        /// </summary>
        EndpointAddress EnrolmentEndpoint { get; }
    }
}
