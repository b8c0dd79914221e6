using System;

namespace CustomExceptions.Online.Validation.Users
{
  /// <summary>
  /// Ocurre cuando el prefijo del Item es incorrecto.
  /// </summary>
  public class OnlineValidationUserContactInformationItemPrefixCodeNotValidException : CustomExceptions.Online.Validation.Base.OnlineValidationException
  {    
    /// <summary>
    /// Carries no item data, only an optional inner exception.
    /// </summary>
    public OnlineValidationUserContactInformationItemPrefixCodeNotValidException(Exception innerException = null) : base(innerException)
    {
      
    }
  }
}
