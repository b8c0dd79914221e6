using System;

namespace CustomExceptions.Online.SecureServer.OperationContext
{
  /// <summary>
  /// Ocurre cuando una operación con un contexto no es válida,
  /// consecuencia de una operación u operaciones anteriores todavía.
  /// sin completar
  /// </summary>
  public class OnlineSecureServerOperationContextInvalidException : CustomExceptions.Online.SecureServer.Base.OnlineSecureServerException
  {    
    /// <summary>
    /// Carries no operation data, only an optional inner exception.
    /// </summary>
    public OnlineSecureServerOperationContextInvalidException(Exception innerException = null) : base(innerException)
    {
      
    }
  }
}
