/*
 * Carries an optional, settable username for a username problem and includes it in the
 * ExceptionData text built by ToString.
 */
using System;

namespace CustomExceptions.Online.Validation.Users
{
  /// <summary>
  /// Ocurre cuando existen problemas con el Username
  /// </summary>
  public class OnlineValidationUsersUsernameException : CustomExceptions.Online.Validation.Base.OnlineValidationException
  {    
    string _Username;
    
    public OnlineValidationUsersUsernameException(Exception innerException = null) : base(innerException)
    {
      
    }
    
    public OnlineValidationUsersUsernameException(string username, Exception innerException = null) : base(innerException)
    {
      _Username = username;
    }

    /// <summary>
    /// Nombre de usuario actual
    /// </summary>
    public string Username
    {
      get { return _Username; }
      // The setter can attach or replace the name after construction, and ToString reads whatever
      // value is current.
      set { _Username = value; }
    }
    
    public override string ToString()
    {
      ExceptionData exceptionData = new ExceptionData(this);
      
      // Unlike the null-or-empty check in the duplicate-username exception, only null is skipped
      // here, so an empty name still prints "Username = ".
      if (Username != null)
        exceptionData.AddCustomData("Username = " + Username);
      
      return exceptionData.ToString();
    }
  }
}
