using System;

namespace CustomExceptions.Online.SecureServer.General
{
  /// <summary>
  /// Ocurre cuando el valor del AACompanyHash de origen de datos (AAKey o Keycard)
  /// no coincide con el del valor en el servidor seguro, es decir, su llave pública.
  /// </summary>
  public class OnlineSecureServerAACompanyCodeNotMatchesException : CustomExceptions.Online.SecureServer.Base.OnlineSecureServerException
  {    
    /// <summary>
    /// Carries neither hash value, only an optional inner exception.
    /// </summary>
    public OnlineSecureServerAACompanyCodeNotMatchesException(Exception innerException = null) : base(innerException)
    {
      
    }
  }
}
