using System;

namespace CustomExceptions.Online.SecureServer.CLIQPreparation
{
  /// <summary>
  /// Ocurre cuando un Element en actualización de componentes no tiene downloader definido
  /// </summary>
  public class OnlineSecureServerCLIQPreparationDownloaderNotDefinedException : CustomExceptions.Online.SecureServer.Base.OnlineSecureServerException
  {    
    /// <summary>
    /// Carries no element data, only an optional inner exception.
    /// </summary>
    public OnlineSecureServerCLIQPreparationDownloaderNotDefinedException(Exception innerException = null) : base(innerException)
    {
      
    }
  }
}
