using System;

namespace CustomExceptions.Online.Validation.Users
{
  /// <summary>
  /// Ocurre cuando el CYMENEX no corresponde a uno existente
  /// </summary>
  public class OnlineValidationSystemsCYMENEXNotValidException : CustomExceptions.Online.Validation.Base.OnlineValidationException
  {    
    /// <summary>
    /// Only wraps an optional inner exception; the thrown type itself carries the meaning, with no
    /// extra data.
    /// </summary>
    public OnlineValidationSystemsCYMENEXNotValidException(Exception innerException = null) : base(innerException)
    {
      
    }
  }
}
