using System;

namespace CustomExceptions.Online.Validation.Users
{
  /// <summary>
  /// Ocurre cuando existen llaves asociadas al usuario
  /// </summary>
  public class OnlineValidationCannotDeleteUserWithKeyAssignedException : CustomExceptions.Online.Validation.Base.OnlineValidationException
  {    
    /// <summary>
    /// Carries no key data, only an optional inner exception.
    /// </summary>
    public OnlineValidationCannotDeleteUserWithKeyAssignedException(Exception innerException = null) : base(innerException)
    {
      
    }
  }
}
