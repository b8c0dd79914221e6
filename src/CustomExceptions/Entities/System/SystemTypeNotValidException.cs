/*
 * Exception for a rejected system type byte, which ToString appends to the ExceptionData output
 * unless it is 0.
 */
using System;
using CustomExceptions.Entities.System.Base;

namespace CustomExceptions.Entities.System
{
  public class SystemTypeNotValidException : SystemBaseException
  {
    #region Private Members

    /// <summary>
    /// A byte, so only values 0 to 255 can be carried.
    /// </summary>
    private byte _SystemType;

    #endregion

    #region Constructors

    public SystemTypeNotValidException(Exception innerException = null) : base(innerException)
    {
    }

    public SystemTypeNotValidException(byte      systemType,
                                       Exception innerException = null) : base(innerException)
    {
      _SystemType = systemType;
    }

    #endregion

    #region Properties

    public byte SystemType
    {
      get
      {
        return _SystemType;
      }
    }

    #endregion

    #region Methods

    public override string ToString()
    {
      var data = new ExceptionData(this);

      // 0 stands for "not given", so a system type of 0 cannot be reported; 3 would print
      // "SystemType = 3".
      if (SystemType != 0)
      {
        data.AddCustomData("SystemType = " + SystemType.ToString());
      }

      return data.ToString();
    }

    #endregion
  }
}
