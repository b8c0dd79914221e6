/*
 * Validation exception holding an invalid CLIQ key ID, which can only be set through the
 * constructor. Int32.MinValue marks a missing ID, so every other value, including zero and
 * negatives, is reported. In that case ToString adds "CLIQ ID Key = n" to the ExceptionData
 * output.
 */
using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.General
{
  public class OnlineValidationGeneralCLIQQkeyIDNotValid : OnlineValidationException
  {
    private Int32 _idKey = Int32.MinValue;

    #region Constructors
    public OnlineValidationGeneralCLIQQkeyIDNotValid(Exception innerException = null) : base(innerException)
    {
    }

    public OnlineValidationGeneralCLIQQkeyIDNotValid(Int32 idKey, Exception innerException = null) : base(innerException)
    {
      _idKey = idKey;
    }
    #endregion

    #region Properties
    public Int32 CLIQIDKey
    {
      get { return _idKey; }
    }
    #endregion

    #region Methods
    public override String ToString()
    {
      ExceptionData exData = new ExceptionData(this);

      if (this.CLIQIDKey != Int32.MinValue)
        exData.AddCustomData("CLIQ ID Key = " + this.CLIQIDKey.ToString());

      return exData.ToString();
    }
    #endregion

  }
}
