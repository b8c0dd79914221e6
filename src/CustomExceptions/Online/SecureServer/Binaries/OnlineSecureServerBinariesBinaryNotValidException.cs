using System;

namespace CustomExceptions.Online.SecureServer.Binaries
{
  /// <summary>
  /// Ocurre cuando el binario no es válido
  /// por versión o código de LID incorrecto, idioma, etc.
  /// </summary>
  public class OnlineSecureServerBinariesBinaryNotValidException : CustomExceptions.Online.SecureServer.Base.OnlineSecureServerException
  {    
    /// <summary>
    /// Carries no version or language data, only an optional inner exception.
    /// </summary>
    public OnlineSecureServerBinariesBinaryNotValidException(Exception innerException = null) : base(innerException)
    {
      
    }
  }
}
