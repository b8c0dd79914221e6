using System;

namespace CustomExceptions.Online.Validation.Users
{
  /// <summary>
  /// Ocurre cuando el tipo COntactInformationItem no existe o está incorrecto.
  /// </summary>
  public class OnlineValidationUserContactInformationItemTypeNotAllowedException : CustomExceptions.Online.Validation.Base.OnlineValidationException
  {    
    /// <summary>
    /// Carries no type value, only an optional inner exception.
    /// </summary>
    public OnlineValidationUserContactInformationItemTypeNotAllowedException(Exception innerException = null) : base(innerException)
    {
      
    }
  }
}
