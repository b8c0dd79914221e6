using System;

namespace CustomExceptions.Online.SecureServer.EncryptionKeys
{
  /// <summary>
  /// Ocurre cuando se está intentando crear una llave pública (AAKey posiblemente) y
  /// esta no se puede crear por error del sistema.
  /// </summary>
  public class OnlineSecureServerEncryptionKeyNotCreatedException : CustomExceptions.Online.SecureServer.Base.OnlineSecureServerException
  {    
    /// <summary>
    /// The system error travels only in the inner exception.
    /// </summary>
    public OnlineSecureServerEncryptionKeyNotCreatedException(Exception innerException = null) : base(innerException)
    {
      
    }
  }
}
