using System;

namespace CustomExceptions.Online.SecureServer.Binaries
{
  /// <summary>
  /// Ocurre cuando ha habido problemas para guardar el binario en base de datos
  /// </summary>
  public class OnlineSecureServerBinariesBinaryNotSavedException : CustomExceptions.Online.SecureServer.Base.OnlineSecureServerException
  {    
    /// <summary>
    /// The database error travels only in the inner exception.
    /// </summary>
    public OnlineSecureServerBinariesBinaryNotSavedException(Exception innerException = null) : base(innerException)
    {
      
    }
  }
}
