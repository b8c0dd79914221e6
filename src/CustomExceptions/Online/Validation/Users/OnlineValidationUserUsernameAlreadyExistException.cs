/*
 * Carries the username that collided with an existing one and adds it to the ExceptionData text in
 * ToString.
 */
using System;

namespace CustomExceptions.Online.Validation.Users
{
  /// <summary>
  /// Ocurre cuando se intenta cambiar/crear el nombre de un usuario y este ya existe
  /// </summary>
  public class OnlineValidationUserUsernameAlreadyExistException : CustomExceptions.Online.Validation.Base.OnlineValidationException
  {    
    /// <summary>
    /// Starts as an empty string, so the first constructor leaves it empty; a null passed to the
    /// second constructor is stored as null.
    /// </summary>
    private string _Username = "";
    
    public OnlineValidationUserUsernameAlreadyExistException(Exception innerException = null) : base(innerException)
    {
      
    }
    
    public OnlineValidationUserUsernameAlreadyExistException(string username, Exception innerException = null) : base(innerException)
    {
      _Username = username;
    }
    
    public string Username
    {
      get {
        return _Username;
      }
    }
   
    public override string ToString()
    {
      ExceptionData exceptionData = new ExceptionData(this);
      
      // IsNullOrEmpty drops both null and empty usernames, so only a non-empty name adds a
      // "Username = ..." line.
      if (!String.IsNullOrEmpty(Username))
        exceptionData.AddCustomData("Username = " + Username);
      
      return exceptionData.ToString();
    }
  }
}
