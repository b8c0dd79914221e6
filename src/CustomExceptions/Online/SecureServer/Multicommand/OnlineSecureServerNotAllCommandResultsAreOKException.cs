using System;

namespace CustomExceptions.Online.SecureServer.Multicommand
{
  /// <summary>
  /// Ocurre cuando la ejecución del multicomando del lado del servidor seguro se ha 
  /// completado pero no todos los comandos se han ejecutado correctamente
  /// </summary>
  public class OnlineSecureServerNotAllCommandResultsAreOKException : CustomExceptions.Online.SecureServer.Base.OnlineSecureServerException
  {    
    /// <summary>
    /// Carries no per-command results, only an optional inner exception.
    /// </summary>
    public OnlineSecureServerNotAllCommandResultsAreOKException(Exception innerException = null) : base(innerException)
    {
      
    }
  }
}
