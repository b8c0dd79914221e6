using System;

namespace CustomExceptions.Online.Validation.Users
{
  /// <summary>
  /// Ocurre cuando el IDSystem no existe o es incorrecto.
  /// </summary>
  public class OnlineValidationSystemsIDSystemException : CustomExceptions.Online.Validation.Base.OnlineValidationException
  {
    /// <summary>
    /// -255 marks "no IDSystem given"; ToString leaves the IDSystem line out while the value stays
    /// at -255.
    /// </summary>
    private int _IDSystem = -255;
    
    public OnlineValidationSystemsIDSystemException(Exception innerException = null) : base(innerException)
    {
      
    }

    /// <summary>
    /// Use this overload so the failing IDSystem appears in ToString output.
    /// </summary>
    public OnlineValidationSystemsIDSystemException(int idSystem, Exception innerException = null) : base(innerException)
    {
      _IDSystem = idSystem;
    }

    /// <summary>
    /// Valor IDSystem que produjo la excepción
    /// </summary>
    public int IDSystem
    {
      get { return _IDSystem; }
      set { _IDSystem = value; }
    }

    /// <summary>
    /// Añade la información del IDSystem al mensaje de la excepción
    /// </summary>
    /// <returns></returns>
    public override string ToString()
    {
      // ExceptionData builds the base text, and the custom lines below are added to it.
      ExceptionData exceptionData = new ExceptionData(this);

      // A real IDSystem of -255 is indistinguishable from "not set" and is never printed.
      if (IDSystem != -255)
        exceptionData.AddCustomData("IDSystem = " + IDSystem.ToString());

      return exceptionData.ToString();
    }
  }
}
