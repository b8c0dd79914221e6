using System;

namespace CustomExceptions.Online.SecureServer.CLIQPreparation
{
  /// <summary>
  /// Ocurre cuando un Element debería ser un ASIC2 y no es de ese tipo.
  /// </summary>
  public class OnlineSecureServerCLIQPreparationElementIsNotASIC2Exception : CustomExceptions.Online.SecureServer.Base.OnlineSecureServerException
  {    
    /// <summary>
    /// Carries no element type, only an optional inner exception.
    /// </summary>
    public OnlineSecureServerCLIQPreparationElementIsNotASIC2Exception(Exception innerException = null) : base(innerException)
    {
      
    }
  }
}
