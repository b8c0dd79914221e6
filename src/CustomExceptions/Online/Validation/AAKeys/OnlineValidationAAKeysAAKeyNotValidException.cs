using System;

namespace CustomExceptions.Online.Validation.AAKeys
{
  /// <summary>
  /// Ocurre cuando la llave no cumple un formato válido de AAKey
  /// información incorrecta o no cumple con un formato de AAKey
  /// </summary>
  public class OnlineValidationAAKeysAAKeyNotValidException : CustomExceptions.Online.Validation.Base.OnlineValidationException
  {    
    /// <summary>
    /// Carries no key data, only an optional inner exception.
    /// </summary>
    public OnlineValidationAAKeysAAKeyNotValidException(Exception innerException = null) : base(innerException)
    {
      
    }
  }
}
