/*
 * Validation exception holding a record version that failed validation; the value is fixed at
 * construction. ToString adds "RecordVersion = n" to the ExceptionData text unless the version
 * equals the -255 default, so the parameterless constructor yields just the base exception data.
 */
using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.General
{
  public class OnlineValidationGeneralRecordVersionNotValidException : OnlineValidationException
  {
    private Int32 _RecordVersion = -255;

    #region Constructors
    public OnlineValidationGeneralRecordVersionNotValidException(Exception innerException = null) : base(innerException)
    {
    }

    /// <summary>
    /// No check is made on the version; any integer is stored as given.
    /// </summary>
    public OnlineValidationGeneralRecordVersionNotValidException(Int32 recordVersion, Exception innerException = null) : base(innerException)
    {
      this._RecordVersion = recordVersion;
    }
    #endregion

    #region Properties
    public Int32 RecordVersion
    {
      get { return this._RecordVersion; }
    }
    #endregion

    #region Methods
    public override String ToString()
    {
      ExceptionData exData = new ExceptionData(this);

      if (this.RecordVersion != -255)
        exData.AddCustomData("RecordVersion = " + this.RecordVersion.ToString());

      return exData.ToString();
    }
    #endregion
  }
}
