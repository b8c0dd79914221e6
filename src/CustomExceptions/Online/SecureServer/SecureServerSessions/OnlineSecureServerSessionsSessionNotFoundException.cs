using System;

namespace CustomExceptions.Online.SecureServer.SecureServerSessions
{
  /// <summary>
  /// Occurs when the session that is being restored is still valid, but not found in the database
  /// </summary>
  public class OnlineSecureServerSessionsSessionNotFoundException : CustomExceptions.Online.SecureServer.Base.OnlineSecureServerException
  {    
    /// <summary>
    /// Carries no session id, only an optional inner exception.
    /// </summary>
    public OnlineSecureServerSessionsSessionNotFoundException(Exception innerException = null) : base(innerException)
    {
      
    }
  }
}
