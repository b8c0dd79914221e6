using System;

namespace CustomExceptions.Online.SecureServer.Multicommand
{
  /// <summary>
  /// Ocurre cuando los comandos enviados al cliente no corresponden con las repsuestas a los comandos enviadas
  /// por el cliente
  /// </summary>
  public class OnlineSecureServerCommandResponsesDoNotMatchWithCommandSentException : CustomExceptions.Online.SecureServer.Base.OnlineSecureServerException
  {    
    /// <summary>
    /// Carries no command list, only an optional inner exception.
    /// </summary>
    public OnlineSecureServerCommandResponsesDoNotMatchWithCommandSentException(Exception innerException = null) : base(innerException)
    {
      
    }
  }
}
