using System;

namespace CustomExceptions.Online.Validation.AAKeys
{
  /// <summary>
  /// Ocurre cuando el estado del AAKey en la AASessionContextData 
  /// <see cref="Database.TableDefinitions.SecureServer.AASessionContextData"/>
  /// no es el esperado, es decir, se trata de hacer un reemplazo de llave en papel
  /// pero el AAKey no está en ese estado pendiente
  /// </summary>
  public class OnlineValidationPaperKeysSessionContextDataStateNotValidException : CustomExceptions.Online.Validation.Base.OnlineValidationException
  {    
    /// <summary>
    /// Carries no state value, only an optional inner exception.
    /// </summary>
    public OnlineValidationPaperKeysSessionContextDataStateNotValidException(Exception innerException = null) : base(innerException)
    {
      
    }
  }
}
