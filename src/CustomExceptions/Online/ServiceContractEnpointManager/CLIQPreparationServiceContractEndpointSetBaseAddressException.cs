/*
 * Signals a failure setting a base address for the CLIQPreparation endpoints, optionally wrapping
 * the underlying exception as its inner exception.
 */
using CustomExceptions.Online.ServiceContractEnpointManager.Base;

namespace CustomExceptions.Online.ServiceContractEnpointManager
{
  public class CLIQPreparationServiceContractEndpointSetBaseAddressException : ServiceContractEndpointManagerException
  {
    public CLIQPreparationServiceContractEndpointSetBaseAddressException(System.Exception innerException = null) : base(innerException)
    {

    }
  }
}
