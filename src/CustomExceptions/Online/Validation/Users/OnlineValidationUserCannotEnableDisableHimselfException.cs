using System;

namespace CustomExceptions.Online.Validation.Users
{
  /// <summary>
  /// Ocurre cuando el usuario trata de deshabilitarse a sí mismo.
  /// </summary>
  public class OnlineValidationUserCannotEnableDisableHimselfException : CustomExceptions.Online.Validation.Base.OnlineValidationException
  {    
    /// <summary>
    /// Carries no user data, only an optional inner exception.
    /// </summary>
    public OnlineValidationUserCannotEnableDisableHimselfException(Exception innerException = null) : base(innerException)
    {
      
    }
  }
}
