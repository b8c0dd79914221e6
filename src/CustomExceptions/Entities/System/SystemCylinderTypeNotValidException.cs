/*
 * Exception for a rejected system cylinder type; the byte value is stored and, when nonzero,
 * reported by ToString through ExceptionData.
 */
using System;
using CustomExceptions.Entities.System.Base;

namespace CustomExceptions.Entities.System
{
  public class SystemCylinderTypeNotValidException : SystemBaseException
  {
    #region Private Members

    /// <summary>
    /// Defaults to 0 when only an inner exception is given.
    /// </summary>
    private byte _SystemCylinderType;

    #endregion

    #region Constructors

    public SystemCylinderTypeNotValidException(Exception innerException = null) : base(innerException)
    {
    }

    public SystemCylinderTypeNotValidException(byte      systemCylinderType,
                                               Exception innerException = null) : base(innerException)
    {
      _SystemCylinderType = systemCylinderType;
    }

    #endregion

    #region Properties

    public byte SystemCylinderType
    {
      get
      {
        return _SystemCylinderType;
      }
    }

    #endregion

    #region Methods

    public override string ToString()
    {
      var data = new ExceptionData(this);

      // Byte 0 doubles as "not supplied", so a cylinder type of 0 is never printed, while 255
      // gives "SystemCylinderType = 255" in decimal.
      if (SystemCylinderType != 0)
      {
        data.AddCustomData("SystemCylinderType = " + SystemCylinderType.ToString());
      }

      return data.ToString();
    }

    #endregion
  }
}
