/*
 * Builds the security token service endpoint by appending 'SecurityTokenServiceContract/' to a
 * settable base address each time it is read. Any failure, including a relative result from an
 * empty base, is rethrown as ServiceContractEndpointNotValidException labelled 'Security Token'.
 */
using System;
using System.ServiceModel;
using CustomExceptions.Online.ServiceContractEnpointManager;
using Interfaces.Managers.EndpointManagerContracts;

namespace ServiceContractEndpointManager
{
    public class SecurityTokenServicesContractEndpointManager : ISecurityTokenServicesContractEndpointManager, IServiceContractEndPointBaseAddress
    {
        private const string _SECURITY_TOKEN_SERVICE_CONTRACT_PATH = "SecurityTokenServiceContract/";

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

        public EndpointAddress SecurityTokenEndpoint
        {
            get
            {
                try
                {
                    // Because nothing is cached, setting BaseAddress later changes the address
                    // returned by the next read.
                    return new EndpointAddress(new Uri(_BaseAddress + _SECURITY_TOKEN_SERVICE_CONTRACT_PATH));

                }
                catch(Exception e)
                {
                    throw new ServiceContractEndpointNotValidException("Security Token", e);
                }
            }
        }
    }
}
