using System;

namespace CustomExceptions.Online.Validation.Users
{
  /// <summary>
  /// Ocurre cuando alguno de los correos tiene algún error
  /// </summary>
  public class OnlineValidationUserContactInformationItemErrorEmailException : CustomExceptions.Online.Validation.Base.OnlineValidationException
  {    
    /// <summary>
    /// Does not say which email failed; only the inner exception, if any, adds detail.
    /// </summary>
    public OnlineValidationUserContactInformationItemErrorEmailException(Exception innerException = null) : base(innerException)
    {
      
    }
  }
}
