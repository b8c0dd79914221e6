/*
 * Validation exception recording an out-of-range integer value and a text description of the
 * allowed range. One constructor sets both together; otherwise they stay at their unset markers,
 * -255 for the value and null for the range. ToString checks each one independently, so a value of
 * -255 passed along with a range reports only the range line.
 */
using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.General
{
  public class OnlineValidationGeneralNotInRangeException : OnlineValidationException
  {
    private String _Range;

    private Int32 _Value = -255;

    #region Constructors

    public OnlineValidationGeneralNotInRangeException(Exception innerException = null) : base(innerException) { }

    public OnlineValidationGeneralNotInRangeException(Int32 value, String range, Exception innerException = null) : base(innerException)
    {
      this._Value = value;
      this._Range = range;
    }
    #endregion

    #region Properties
    public Int32 Value
    {
      get { return this._Value; }
    }
    public String Range
    {
      get { return this._Range; }
    }
    #endregion

    #region Methods
    public override String ToString()
    {
      ExceptionData exData = new ExceptionData(this);

      if (this.Value != -255)
        exData.AddCustomData("Value = " + this.Value.ToString());

      if (this.Range != null)
        exData.AddCustomData("Range = " + this.Range);

      return exData.ToString();
    }
    #endregion

  }
}
