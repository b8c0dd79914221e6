using System;

namespace CustomExceptions.Online.Validation.Users
{
  /// <summary>
  /// Ocurre cuando existen problemas con el password
  /// </summary>
  public class OnlineValidationUsersPasswordException : CustomExceptions.Online.Validation.Base.OnlineValidationException
  {    
    /// <summary>
    /// Carries no password data, only an optional inner exception.
    /// </summary>
    public OnlineValidationUsersPasswordException(Exception innerException = null) : base(innerException)
    {
      
    }
  }
}
