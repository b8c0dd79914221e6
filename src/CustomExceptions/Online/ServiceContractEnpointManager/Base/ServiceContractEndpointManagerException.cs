using System;

namespace CustomExceptions.Online.ServiceContractEnpointManager.Base
{
  /// <summary>
  /// The base error of ServiceContractEndpointManager exceptions
  /// </summary>
  public class ServiceContractEndpointManagerException : CustomExceptions.Online.Base.OnlineException
  {    
    /// <summary>
    /// The inner exception must be passed explicitly, though null is accepted.
    /// </summary>
    public ServiceContractEndpointManagerException(Exception innerException) : base(innerException)
    {
      
    }
  }
}
