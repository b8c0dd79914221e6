using System;

namespace CustomExceptions.Online.Validation.AAKeys
{
  /// <summary>
  /// Ocurre cuando la llave que ha hecho login no es la llave que se estaba 
  /// actualizando
  /// </summary>
  public class OnlineValidationAAKeysReplacementProcessTokenKeyIsNotTheReplacementKeyException : CustomExceptions.Online.Validation.Base.OnlineValidationException
  {    
    /// <summary>
    /// Carries no key identifiers, only an optional inner exception.
    /// </summary>
    public OnlineValidationAAKeysReplacementProcessTokenKeyIsNotTheReplacementKeyException(Exception innerException = null) : base(innerException)
    {
      
    }
  }
}
