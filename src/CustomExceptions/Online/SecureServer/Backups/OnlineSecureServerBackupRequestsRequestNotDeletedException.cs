using System;

namespace CustomExceptions.Online.SecureServer.Backups
{
  /// <summary>
  /// Ocurre cuando un requerimiento backup no fue borrado.
  /// </summary>
  public class OnlineSecureServerBackupRequestsRequestNotDeletedException : CustomExceptions.Online.SecureServer.Base.OnlineSecureServerException
  {    
    /// <summary>
    /// Carries no request id, only an optional inner exception.
    /// </summary>
    public OnlineSecureServerBackupRequestsRequestNotDeletedException(Exception innerException = null) : base(innerException)
    {
      
    }
  }
}
