using System;

namespace CustomExceptions.Online.Validation.Users
{
  /// <summary>
  /// Ocurre cuando el ContactInformationItem no es válido.
  /// </summary>
  public class OnlineValidationUserContactInformationItemNotValidException : CustomExceptions.Online.Validation.Base.OnlineValidationException
  {    
    /// <summary>
    /// Carries no item data, only an optional inner exception.
    /// </summary>
    public OnlineValidationUserContactInformationItemNotValidException(Exception innerException = null) : base(innerException)
    {
      
    }
  }
}
