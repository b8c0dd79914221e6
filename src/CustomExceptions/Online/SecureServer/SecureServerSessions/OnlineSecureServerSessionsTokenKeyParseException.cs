using System;

namespace CustomExceptions.Online.SecureServer.SecureServerSessions
{
  /// <summary>
  /// Occurs when error obtaining the Token Key
  /// </summary>
  public class OnlineSecureServerSessionsTokenKeyParseException : CustomExceptions.Online.SecureServer.Base.OnlineSecureServerException
  {    
    /// <summary>
    /// The parse failure detail travels only in the inner exception.
    /// </summary>
    public OnlineSecureServerSessionsTokenKeyParseException(Exception innerException = null) : base(innerException)
    {
      
    }
  }
}
