using CustomExceptions.Online.ServiceContractEnpointManager.Base;

namespace CustomExceptions.Online.ServiceContractEnpointManager
{
  /// <summary>
  /// Occurs when the ServiceContractEndpoint.json file is not found
  /// in the application folder
  /// </summary>
  public class ServiceContractEndpointFileNotFoundException : ServiceContractEndpointManagerException
  {
    /// <summary>
    /// Carries no path, only an optional inner exception.
    /// </summary>
    public ServiceContractEndpointFileNotFoundException(System.Exception innerException = null) : base(innerException)
    {

    }
  }
}
