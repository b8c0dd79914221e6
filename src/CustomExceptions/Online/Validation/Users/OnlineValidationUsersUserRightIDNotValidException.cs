using System;

namespace CustomExceptions.Online.Validation.Users
{
  /// <summary>
  /// Ocurre cuando el valor del IDRight es incorrecto
  /// </summary>
  public class OnlineValidationUsersUserRightIDNotValidException : CustomExceptions.Online.Validation.Base.OnlineValidationException
  {
    /// <summary>
    /// -255 marks "no IDRight given". It can be set only through the constructor.
    /// </summary>
    private int _IDRight = -255;
    
    public OnlineValidationUsersUserRightIDNotValidException(Exception innerException = null) : base(innerException)
    {
      
    }

    /// <summary>
    /// Use this overload so the rejected IDRight is reported.
    /// </summary>
    public OnlineValidationUsersUserRightIDNotValidException(int idRight, Exception innerException = null) : base(innerException)
    {
      _IDRight = idRight;
    }

    /// <summary>
    /// IDRight del usuario que produce la excepción
    /// </summary>
    public int IDRight
    {
      get { return _IDRight; }
    }
    
    /// <summary>
    /// Añade la información del IDRIght
    /// </summary>
    /// <returns></returns>
    public override string ToString()
    {
      ExceptionData exceptionData = new ExceptionData(this);
      
      // An actual IDRight of -255 is treated as unset and is not printed.
      if (IDRight != -255)
        exceptionData.AddCustomData("IDRight = " + IDRight.ToString());
      
      return exceptionData.ToString();
    }
  }
}
