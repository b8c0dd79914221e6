using System;

namespace CustomExceptions.Online.SecureServer.CLIQPreparation
{
  /// <summary>
  /// Ocurre cuando un SerialNo no puede ser eliminado
  /// </summary>
  public class OnlineSecureServerCLIQPreparationSerialNoCannotBeDeletedException : CustomExceptions.Online.SecureServer.Base.OnlineSecureServerException
  {    
    /// <summary>
    /// Carries no SerialNo, only an optional inner exception.
    /// </summary>
    public OnlineSecureServerCLIQPreparationSerialNoCannotBeDeletedException(Exception innerException = null) : base(innerException)
    {
      
    }
  }
}
