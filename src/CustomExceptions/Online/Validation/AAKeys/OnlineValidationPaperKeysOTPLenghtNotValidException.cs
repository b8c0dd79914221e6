using System;

namespace CustomExceptions.Online.Validation.AAKeys
{
  /// <summary>
  /// Ocurre cuando la longitud del OTP no es válida
  /// </summary>
  public class OnlineValidationPaperKeysOTPLenghtNotValidException : CustomExceptions.Online.Validation.Base.OnlineValidationException
  {    
    /// <summary>
    /// Carries no length value, only an optional inner exception.
    /// </summary>
    public OnlineValidationPaperKeysOTPLenghtNotValidException(Exception innerException = null) : base(innerException)
    {
      
    }
  }
}
