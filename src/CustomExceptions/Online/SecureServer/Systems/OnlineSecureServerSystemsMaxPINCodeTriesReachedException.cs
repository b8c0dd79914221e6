using CustomExceptions.Online.SecureServer.Base;
using System;

namespace CustomExceptions.Online.SecureServer.Systems
{
  /// <summary>
  /// Occurs when a PIN code has been tried more than allowed
  /// </summary>
  public class OnlineSecureServerSystemsMaxPINCodeTriesReachedException : OnlineSecureServerException
  {
    public OnlineSecureServerSystemsMaxPINCodeTriesReachedException(Exception innerException = null) : base(innerException)
    {

    }

    /// <inheritdoc />
    public override string ToString()
    {
      // Uses ExceptionData output with no custom lines added.
      return new ExceptionData(this).ToString();
    }
  }
}
