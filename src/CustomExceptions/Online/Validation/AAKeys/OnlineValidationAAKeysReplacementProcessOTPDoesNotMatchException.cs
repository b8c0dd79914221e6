using System;

namespace CustomExceptions.Online.Validation.AAKeys
{
  /// <summary>
  /// Ocurre cuando el OTP que trata de autenticar no coincide
  /// </summary>
  public class OnlineValidationAAKeysReplacementProcessOTPDoesNotMatchException : CustomExceptions.Online.Validation.Base.OnlineValidationException
  {    
    /// <summary>
    /// Carries no OTP value, only an optional inner exception.
    /// </summary>
    public OnlineValidationAAKeysReplacementProcessOTPDoesNotMatchException(Exception innerException = null) : base(innerException)
    {
      
    }
  }
}
