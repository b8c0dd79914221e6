using System;

namespace CustomExceptions.Online.Validation.Users
{
  /// <summary>
  /// Ocurre cuando hay elementos COntactInformationItem pero ninguno es el principal IsMainContact
  /// </summary>
  public class OnlineValidationUserContactInformationItemNotHaveMainEmailException : CustomExceptions.Online.Validation.Base.OnlineValidationException
  {    
    /// <summary>
    /// Carries no item data, only an optional inner exception.
    /// </summary>
    public OnlineValidationUserContactInformationItemNotHaveMainEmailException(Exception innerException = null) : base(innerException)
    {
      
    }
  }
}
