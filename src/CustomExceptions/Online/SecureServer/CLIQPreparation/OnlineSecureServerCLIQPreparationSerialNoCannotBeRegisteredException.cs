using System;

namespace CustomExceptions.Online.SecureServer.CLIQPreparation
{
  /// <summary>
  /// Ocurre cuando un SerialNo no ha podido ser inserado y guardado en la base de datos
  /// </summary>
  public class OnlineSecureServerCLIQPreparationSerialNoCannotBeRegisteredException : CustomExceptions.Online.SecureServer.Base.OnlineSecureServerException
  {    
    /// <summary>
    /// The database error travels only in the inner exception.
    /// </summary>
    public OnlineSecureServerCLIQPreparationSerialNoCannotBeRegisteredException(Exception innerException = null) : base(innerException)
    {
      
    }
  }
}
