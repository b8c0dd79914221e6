using System;

namespace CustomExceptions.Online.Validation.AAKeys
{
  /// <summary>
  /// Ocurre cuando se llega al número máximo de intentos de envío de OTP
  /// </summary>
  public class OnlineValidationAAKeysReplacementProcessOTPMaxAttempsReachedException : CustomExceptions.Online.Validation.Base.OnlineValidationException
  {    
    /// <summary>
    /// Carries no attempt count, only an optional inner exception.
    /// </summary>
    public OnlineValidationAAKeysReplacementProcessOTPMaxAttempsReachedException(Exception innerException = null) : base(innerException)
    {
      
    }
  }
}
