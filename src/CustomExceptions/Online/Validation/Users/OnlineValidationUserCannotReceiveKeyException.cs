using System;

namespace CustomExceptions.Online.Validation.Users
{
  /// <summary>
  /// Ocurre cuando el usuario deshabilitado por el nivel de admin o superadmin
  /// no puede recibir llaves
  /// </summary>
  public class OnlineValidationUserCannotReceiveKeyException : CustomExceptions.Online.Validation.Base.OnlineValidationException
  {    
    /// <summary>
    /// Carries no user or key data, only an optional inner exception.
    /// </summary>
    public OnlineValidationUserCannotReceiveKeyException(Exception innerException = null) : base(innerException)
    {
      
    }
  }
}
