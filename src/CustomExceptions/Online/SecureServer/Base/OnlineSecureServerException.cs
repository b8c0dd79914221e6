using System;

namespace CustomExceptions.Online.SecureServer.Base
{
  /// <summary>
  /// Clase base para las excepciones de Online Secure Server
  /// </summary>
  public class OnlineSecureServerException : CustomExceptions.Online.Base.OnlineException
  {
    /// <summary>
    /// This is the only constructor in the shown hierarchy without an inner exception.
    /// </summary>
    public OnlineSecureServerException() : base() { }
    
    /// <summary>
    /// All shown secure-server exceptions use this constructor, passing null when there is no
    /// cause.
    /// </summary>
    public OnlineSecureServerException(Exception innerException) : base(innerException) {}

  }
}
