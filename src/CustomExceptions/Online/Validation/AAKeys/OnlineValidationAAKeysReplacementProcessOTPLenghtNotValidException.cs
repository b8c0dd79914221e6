using System;

namespace CustomExceptions.Online.Validation.AAKeys
{
  /// <summary>
  /// Ocurre cuando la longitud del OTP no es válida
  /// </summary>
  public class OnlineValidationAAKeysReplacementProcessOTPLenghtNotValidException : CustomExceptions.Online.Validation.Base.OnlineValidationException
  {    
    /// <summary>
    /// Carries no length value, only an optional inner exception.
    /// </summary>
    public OnlineValidationAAKeysReplacementProcessOTPLenghtNotValidException(Exception innerException = null) : base(innerException)
    {
      
    }
  }
}
