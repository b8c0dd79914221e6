using System;

namespace CustomExceptions.Online.SecureServer.Multicommand
{
  /// <summary>
  /// Ocurre cuando la ejecución del multicomando del lado del servidor seguro se ha 
  /// completado pero no todos los comandos se han ejecutado
  /// </summary>
  public class OnlineSecureServerNotAllCommandsExecutedException : CustomExceptions.Online.SecureServer.Base.OnlineSecureServerException
  {    
    /// <summary>
    /// Carries no command count, only an optional inner exception.
    /// </summary>
    public OnlineSecureServerNotAllCommandsExecutedException(Exception innerException = null) : base(innerException)
    {
      
    }
  }
}
