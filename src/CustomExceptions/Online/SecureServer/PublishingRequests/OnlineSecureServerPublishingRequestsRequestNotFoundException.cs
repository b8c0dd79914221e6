using System;

namespace CustomExceptions.Online.SecureServer.PublishingRequests
{
  /// <summary>
  /// Ocurre cuando una petición de publicación no es encontrada por el ID de llave de instalación o ID de petición
  /// </summary>
  public class OnlineSecureServerPublishingRequestsRequestNotFoundException : CustomExceptions.Online.SecureServer.Base.OnlineSecureServerException
  {    
    /// <summary>
    /// Carries neither the key ID nor the request ID, only an optional inner exception.
    /// </summary>
    public OnlineSecureServerPublishingRequestsRequestNotFoundException(Exception innerException = null) : base(innerException)
    {
      
    }
  }
}
