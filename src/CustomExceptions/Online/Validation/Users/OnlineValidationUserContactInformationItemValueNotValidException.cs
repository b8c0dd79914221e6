using System;

namespace CustomExceptions.Online.Validation.Users
{
  /// <summary>
  /// Ocurre cuando el valor del ContactInformationItem no es válido.
  /// </summary>
  public class OnlineValidationUserContactInformationItemValueNotValidException : CustomExceptions.Online.Validation.Base.OnlineValidationException
  {    
    /// <summary>
    /// Carries no item data, only an optional inner exception.
    /// </summary>
    public OnlineValidationUserContactInformationItemValueNotValidException(Exception innerException = null) : base(innerException)
    {
      
    }
  }
}
