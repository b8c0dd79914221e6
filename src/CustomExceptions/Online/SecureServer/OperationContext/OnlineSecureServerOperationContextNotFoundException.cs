using System;

namespace CustomExceptions.Online.SecureServer.OperationContext
{
  /// <summary>
  /// Ocurre cuando el contexto de operación debería haber estado presente
  /// dependiendo de la operación que se estaba llevando a cabo, pero no se encuentra.
  /// </summary>
  public class OnlineSecureServerOperationContextNotFoundException : CustomExceptions.Online.SecureServer.Base.OnlineSecureServerException
  {    
    /// <summary>
    /// Carries no context data, only an optional inner exception.
    /// </summary>
    public OnlineSecureServerOperationContextNotFoundException(Exception innerException = null) : base(innerException)
    {
      
    }
  }
}
