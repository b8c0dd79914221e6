using System;

namespace CustomExceptions.Online.Validation.Users
{
  /// <summary>
  /// Ocurre cuando el tipo de usuario que intenta crear no existe o está incorrecto
  /// </summary>
  public class OnlineValidationUsersUserTypeNotAllowedException : CustomExceptions.Online.Validation.Base.OnlineValidationException
  {    
    /// <summary>
    /// Carries no type value, only an optional inner exception.
    /// </summary>
    public OnlineValidationUsersUserTypeNotAllowedException(Exception innerException = null) : base(innerException)
    {
      
    }
  }
}
