/*
 * Validation exception holding an unrecognised AA company code. The code can only be set through
 * the constructor, since the property has no setter. It defaults to -255, and ToString appends
 * "AACompanyCode Code = n" to the ExceptionData text only when the code differs from that value.
 */
using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.General
{
  public class OnlineValidationGeneralAACompanyCodeIsUnknown : OnlineValidationException
  {
    private Int32 _aaCompanyCode = -255;

    #region Constructors
    public OnlineValidationGeneralAACompanyCodeIsUnknown(Exception innerException = null) : base(innerException)
    {
    }

    public OnlineValidationGeneralAACompanyCodeIsUnknown(Int32 aaCompanyCode, Exception innerException = null) : base(innerException)
    {
      _aaCompanyCode = aaCompanyCode;
    }
    #endregion

    #region Properties
    public Int32 AACompanyCode
    {
      get { return _aaCompanyCode; }
    }
    #endregion

    #region Methods
    public override String ToString()
    {
      ExceptionData exData = new ExceptionData(this);

      if (this.AACompanyCode != -255)
        exData.AddCustomData("AACompanyCode Code = " + this.AACompanyCode.ToString());

      return exData.ToString();
    }
    #endregion
  }
}
