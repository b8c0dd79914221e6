using System;

namespace CustomExceptions.Online.Validation.Users
{
  /// <summary>
  /// Ocurre cuando el IDUser no existe o es incorrecto.
  /// </summary>
  public class OnlineValidationUsersIDUserException : CustomExceptions.Online.Validation.Base.OnlineValidationException
  {
    /// <summary>
    /// -255 marks "no IDUser given"; ToString then leaves the IDUser line out.
    /// </summary>
    private int _IDUser = -255;
    
    public OnlineValidationUsersIDUserException(Exception innerException = null) : base(innerException)
    {
      
    }

    /// <summary>
    /// Use this overload so the failing IDUser appears in ToString output.
    /// </summary>
    public OnlineValidationUsersIDUserException(int idUser, Exception innerException = null) : base(innerException)
    {
      _IDUser = idUser;
    }

    /// <summary>
    /// Valor IDUser que produjo la excepción
    /// </summary>
    public int IDUser
    {
      get { return _IDUser; }
      set { _IDUser = value; }
    }

    /// <summary>
    /// Añade la información del IDUser al mensaje de la excepción
    /// </summary>
    /// <returns></returns>
    public override string ToString()
    {
      ExceptionData exceptionData = new ExceptionData(this);

      // An actual IDUser of -255 is treated as unset and is not printed.
      if (IDUser != -255)
        exceptionData.AddCustomData("IDUser = " + IDUser.ToString());

      return exceptionData.ToString();
    }
  }
}
