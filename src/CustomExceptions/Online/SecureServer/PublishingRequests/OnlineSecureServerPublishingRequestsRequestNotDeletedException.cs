using System;

namespace CustomExceptions.Online.SecureServer.PublishingRequests
{
  /// <summary>
  /// Ocurre cuando una petición de publicación no fue borrada por IDKey da IDRequest, consecuencia
  /// generalmente de la no existencia esta última combinación
  /// </summary>
  public class OnlineSecureServerPublishingRequestsRequestNotDeletedException : CustomExceptions.Online.SecureServer.Base.OnlineSecureServerException
  {    
    /// <summary>
    /// Carries neither the IDKey nor the IDRequest, only an optional inner exception.
    /// </summary>
    public OnlineSecureServerPublishingRequestsRequestNotDeletedException(Exception innerException = null) : base(innerException)
    {
      
    }
  }
}
