using System;

namespace CustomExceptions.Online.Validation.AAKeys
{
  /// <summary>
  /// Ocurre cuando se llega al número máximo de intentos de envío de OTP
  /// </summary>
  public class OnlineValidationPaperKeysOTPMaxAttempsReachedException : CustomExceptions.Online.Validation.Base.OnlineValidationException
  {    
    /// <summary>
    /// Carries no attempt count, only an optional inner exception.
    /// </summary>
    public OnlineValidationPaperKeysOTPMaxAttempsReachedException(Exception innerException = null) : base(innerException)
    {
      
    }
  }
}
