using System;

namespace CustomExceptions.Online.Validation.AAKeys
{
  /// <summary>
  /// Ocurre cuando la llave no es una llave normal o de depuración
  /// </summary>
  public class OnlineValidationAAKeysAAKeyIsNotNormalAAKeyForProgrammingException : CustomExceptions.Online.Validation.Base.OnlineValidationException
  {    
    /// <summary>
    /// Carries no key type, only an optional inner exception.
    /// </summary>
    public OnlineValidationAAKeysAAKeyIsNotNormalAAKeyForProgrammingException(Exception innerException = null) : base(innerException)
    {
      
    }
  }
}
