using CustomExceptions.Online.ServiceContractEnpointManager.Base;

namespace CustomExceptions.Online.ServiceContractEnpointManager
{
  /// <summary>
  /// Occurs when endpoint address could not be set
  /// </summary>
  public class ServiceContractEndpointSetBaseAddressException : ServiceContractEndpointManagerException
  {
    /// <summary>
    /// Carries no address, only an optional inner exception.
    /// </summary>
    public ServiceContractEndpointSetBaseAddressException(System.Exception innerException = null) : base(innerException)
    {

    }
  }
}
