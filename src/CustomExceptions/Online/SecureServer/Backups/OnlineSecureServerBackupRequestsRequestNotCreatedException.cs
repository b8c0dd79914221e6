using System;

namespace CustomExceptions.Online.SecureServer.Backups
{
  /// <summary>
  /// Ocurre cuando un requerimiento backup no es creado por error del sistema o de base de datos
  /// </summary>
  public class OnlineSecureServerBackupRequestsRequestNotCreatedException : CustomExceptions.Online.SecureServer.Base.OnlineSecureServerException
  {    
    /// <summary>
    /// The system or database error travels only in the inner exception.
    /// </summary>
    public OnlineSecureServerBackupRequestsRequestNotCreatedException(Exception innerException = null) : base(innerException)
    {
      
    }
  }
}
