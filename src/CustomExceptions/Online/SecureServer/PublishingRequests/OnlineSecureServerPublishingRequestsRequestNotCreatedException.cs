using System;

namespace CustomExceptions.Online.SecureServer.PublishingRequests
{
  /// <summary>
  /// Ocurre cuando una petición de publicación no es creada por error del sistema o de base de datos
  /// </summary>
  public class OnlineSecureServerPublishingRequestsRequestNotCreatedException : CustomExceptions.Online.SecureServer.Base.OnlineSecureServerException
  {    
    /// <summary>
    /// The underlying system or database error travels only in the inner exception.
    /// </summary>
    public OnlineSecureServerPublishingRequestsRequestNotCreatedException(Exception innerException = null) : base(innerException)
    {
      
    }
  }
}
