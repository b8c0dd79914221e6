using System;

namespace CustomExceptions.Online.Validation.Users
{
  /// <summary>
  /// Ocurre cuando el Guid de la instancia ContactInformationItem 
  /// no es válido
  /// </summary>
  public class OnlineValidationUserContactInformationItemGuidNotValidException : CustomExceptions.Online.Validation.Base.OnlineValidationException
  {    
    /// <summary>
    /// Carries no Guid value, only an optional inner exception.
    /// </summary>
    public OnlineValidationUserContactInformationItemGuidNotValidException(Exception innerException = null) : base(innerException)
    {
      
    }
  }
}
