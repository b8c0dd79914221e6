/*
 * Builds the enrolment service endpoint by appending 'EnrolmentServiceContract/' to a settable
 * base address on each read. Any failure, including an empty base that leaves only a relative
 * path, is rethrown as ServiceContractEndpointNotValidException labelled 'Enrolments'.
 */
using System;
using System.ServiceModel;
using CustomExceptions.Online.ServiceContractEnpointManager;
using Interfaces.Managers.EndpointManagerContracts;

namespace ServiceContractEndpointManager
{
    public class EnrolmentServicesContractEndpointManager : IEnrolmentServicesContractEndpointManager, IServiceContractEndPointBaseAddress
    {
        private const string _ENROLMENT_SERVICE_CONTRACT_PATH = "EnrolmentServiceContract/";

        string _BaseAddress = "";

        public string BaseAddress
        {
            get
            {
                return _BaseAddress;
            }

            set
            {
                _BaseAddress = value;
            }
        }

        public EndpointAddress EnrolmentEndpoint
        {
            get
            {
                try
                {
                    return new EndpointAddress(new Uri(_BaseAddress + _ENROLMENT_SERVICE_CONTRACT_PATH));
                }
                catch (Exception e)
                {
                    throw new ServiceContractEndpointNotValidException("Enrolments", e);
                }
            }
        }
    }
}
