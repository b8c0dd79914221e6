using System;
using CustomExceptions.Online.SecureServer.Base;

namespace CustomExceptions.Online.SecureServer.Systems
{
  /// <summary>
  /// Occurs when an ID card does not the required version for the operation to be performed
  /// </summary>
  public class OnlineSecureServerSystemsIDCardVersionMismatchException : OnlineSecureServerException
  {
    /// <summary>
    /// Empty unless a card id is given to the constructor.
    /// </summary>
    public string CardId { get; } = string.Empty;

    public OnlineSecureServerSystemsIDCardVersionMismatchException(Exception innerException = null)
      : base(innerException) {}

    /// <summary>
    /// Pass the card id so it appears in Message.
    /// </summary>
    public OnlineSecureServerSystemsIDCardVersionMismatchException(string cardId, Exception innerException = null)
      : base(innerException)
    {
      CardId = cardId;
    }

    /// <summary>
    /// Message is always built from CardId. With no id, the text reads "Given ID card () has
    /// incorrect version.".
    /// </summary>
    public override string Message => $"Given ID card ({CardId}) has incorrect version.";
  }
}
