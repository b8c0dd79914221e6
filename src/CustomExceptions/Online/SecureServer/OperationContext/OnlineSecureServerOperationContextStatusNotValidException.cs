using System;

namespace CustomExceptions.Online.SecureServer.OperationContext
{
  /// <summary>
  /// Ocurre cuando el estado de una operación con un contexto no es válido
  /// </summary>
  public class OnlineSecureServerOperationContextStatusNotValidException : CustomExceptions.Online.SecureServer.Base.OnlineSecureServerException
  {    
    /// <summary>
    /// Carries no status value, only an optional inner exception.
    /// </summary>
    public OnlineSecureServerOperationContextStatusNotValidException(Exception innerException = null) : base(innerException)
    {
      
    }
  }
}
