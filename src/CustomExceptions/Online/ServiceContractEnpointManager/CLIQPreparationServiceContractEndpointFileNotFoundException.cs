using CustomExceptions.Online.ServiceContractEnpointManager.Base;

namespace CustomExceptions.Online.ServiceContractEnpointManager
{
  /// <summary>
  /// Occurs when the ClIQPreparationServiceContractEndpoint.json file is not found
  /// in the application folder
  /// </summary>
  public class CLIQPreparationServiceContractEndpointFileNotFoundException : ServiceContractEndpointManagerException
  {
    /// <summary>
    /// Carries no path, only an optional inner exception.
    /// </summary>
    public CLIQPreparationServiceContractEndpointFileNotFoundException(System.Exception innerException = null) : base(innerException)
    {

    }
  }
}
