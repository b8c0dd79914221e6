using System;

namespace CustomExceptions.Online.Validation.Users
{
  /// <summary>
  /// Ocurre cuando el IDField no existe o es incorrecto.
  /// </summary>
  public class OnlineValidationUsersIDFieldException : CustomExceptions.Online.Validation.Base.OnlineValidationException
  {
    /// <summary>
    /// -255 marks "no IDField given"; ToString then leaves the IDField line out.
    /// </summary>
    private int _IDField = -255;
    
    public OnlineValidationUsersIDFieldException(Exception innerException = null) : base(innerException)
    {
      
    }

    /// <summary>
    /// Use this overload so the failing IDField appears in ToString output.
    /// </summary>
    public OnlineValidationUsersIDFieldException(int idField, Exception innerException = null) : base(innerException)
    {
      _IDField = idField;
    }

    /// <summary>
    /// Valor IDField que produjo la excepción
    /// </summary>
    public int IDField
    {
      get { return _IDField; }
      set { _IDField = value; }
    }

    /// <summary>
    /// Añade la información del IDField al mensaje de la excepción
    /// </summary>
    /// <returns></returns>
    public override string ToString()
    {
      ExceptionData exceptionData = new ExceptionData(this);

      // An actual IDField of -255 is treated as unset and is not printed.
      if (IDField != -255)
        exceptionData.AddCustomData("IDField = " + IDField.ToString());

      return exceptionData.ToString();
    }
  }
}
