using System;

namespace CustomExceptions.Online.SecureServer.EncryptionKeys
{
  /// <summary>
  /// Ocurre cuando se está intentando hacer una operación con una llave pública (puede ser una AAKey)
  /// y no ha sido encontrada en la base de datos por ID o Index
  /// </summary>
  public class OnlineSecureServerEncryptionKeyNotFoundException : CustomExceptions.Online.SecureServer.Base.OnlineSecureServerException
  {    
    /// <summary>
    /// Carries no ID or Index, only an optional inner exception.
    /// </summary>
    public OnlineSecureServerEncryptionKeyNotFoundException(Exception innerException = null) : base(innerException)
    {
      
    }
  }
}
