using System;

namespace CustomExceptions.Online.SecureServer.CLIQPreparation
{
  /// <summary>
  /// Ocurre cuando un SerialNo ya existe en la base de datos y no puede ser insertado
  /// </summary>
  public class OnlineSecureServerCLIQPreparationSerialNoAlreadyExistsInDatabaseException : CustomExceptions.Online.SecureServer.Base.OnlineSecureServerException
  {    
    /// <summary>
    /// Carries no SerialNo, only an optional inner exception.
    /// </summary>
    public OnlineSecureServerCLIQPreparationSerialNoAlreadyExistsInDatabaseException(Exception innerException = null) : base(innerException)
    {
      
    }
  }
}
