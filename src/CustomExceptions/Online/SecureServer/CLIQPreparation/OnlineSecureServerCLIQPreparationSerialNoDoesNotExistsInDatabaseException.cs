using System;

namespace CustomExceptions.Online.SecureServer.CLIQPreparation
{
  /// <summary>
  /// Ocurre cuando un SerialNo no es encontrado en la base de datos
  /// </summary>
  public class OnlineSecureServerCLIQPreparationSerialNoDoesNotExistsInDatabaseException : CustomExceptions.Online.SecureServer.Base.OnlineSecureServerException
  {    
    /// <summary>
    /// Carries no SerialNo, only an optional inner exception.
    /// </summary>
    public OnlineSecureServerCLIQPreparationSerialNoDoesNotExistsInDatabaseException(Exception innerException = null) : base(innerException)
    {
      
    }
  }
}
