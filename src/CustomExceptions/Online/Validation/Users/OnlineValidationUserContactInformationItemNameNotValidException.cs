using System;

namespace CustomExceptions.Online.Validation.Users
{
  /// <summary>
  /// Ocurre cuando COntactInformationItem Name no existe en la base de datos.
  /// </summary>
  public class OnlineValidationUserContactInformationItemNameNotValidException : CustomExceptions.Online.Validation.Base.OnlineValidationException
  {    
    /// <summary>
    /// Carries no item data, only an optional inner exception.
    /// </summary>
    public OnlineValidationUserContactInformationItemNameNotValidException(Exception innerException = null) : base(innerException)
    {
      
    }
  }
}
