using CustomExceptions.Online.SecureServer.Base;
using System;

namespace CustomExceptions.Online.SecureServer.Systems
{
  /// <summary>
  /// Occurs when a PIN code is tried and does not match
  /// </summary>
  public class OnlineSecureServerSystemsPINCodeNotValidException : OnlineSecureServerException
  {
    public OnlineSecureServerSystemsPINCodeNotValidException(Exception innerException = null) : base(innerException)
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
