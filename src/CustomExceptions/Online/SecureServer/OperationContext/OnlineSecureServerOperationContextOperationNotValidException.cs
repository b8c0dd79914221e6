/*
 * Records the operation byte that failed validation and adds it to the ExceptionData text in
 * ToString.
 */
using System;

namespace CustomExceptions.Online.SecureServer.OperationContext
{
  /// <summary>
  /// Ocurre cuando se obtiene un valor incorrecto del tipo operación
  /// <see cref="Types.OnlineSecure.Operations.OperationType"/>
  /// </summary>
  public class OnlineSecureServerOperationContextOperationNotValidException : CustomExceptions.Online.SecureServer.Base.OnlineSecureServerException
  {
    /// <summary>
    /// int.MinValue means no operation was given; a byte widened to int ranges from 0 to 255, so a
    /// real operation can never equal this sentinel.
    /// </summary>
    private int _Operation = int.MinValue;
    
    public OnlineSecureServerOperationContextOperationNotValidException(Exception innerException = null) : base(innerException)
    {
      
    }
    
    public OnlineSecureServerOperationContextOperationNotValidException(byte operation, Exception innerException = null) : base(innerException)
    {
      _Operation = operation;
    }

    public int Operation
    {
      get { return _Operation; }
    }
    
    public override string ToString()
    {
      ExceptionData exceptionData = new ExceptionData(this);
      
      // Byte 7 is stored as 7 and printed as "Operation = 7"; the first constructor leaves the
      // sentinel, so the line is skipped.
      if (Operation != int.MinValue)
        exceptionData.AddCustomData("Operation = " + Operation.ToString());
      
      return exceptionData.ToString();
    }
  }
}
