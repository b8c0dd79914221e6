using System;

namespace CustomExceptions.Online.Validation.AAKeys
{
  /// <summary>
  /// Ocurre cuando la actual llave maestra no está asociada al usuario que está actualizando
  /// </summary>
  public class OnlineValidationAAKeysReplacementProcessCurrentMasterNotAssignedToThisUserException : CustomExceptions.Online.Validation.Base.OnlineValidationException
  {    
    /// <summary>
    /// Carries no user or key identifiers, only an optional inner exception.
    /// </summary>
    public OnlineValidationAAKeysReplacementProcessCurrentMasterNotAssignedToThisUserException(Exception innerException = null) : base(innerException)
    {
      
    }
  }
}
