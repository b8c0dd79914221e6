/*
 * Validation exception holding an invalid CLIQ group number, read-only after construction. Its
 * unset marker is Int32.MinValue rather than -255, so a group of -255 is still reported. ToString
 * appends "CLIQ Group = n" to the ExceptionData text only when a group was passed in.
 */
using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.General
{
  public class OnlineValidationGeneralCLIQQkeyGrupNotValid : OnlineValidationException
  {
    private Int32 _cliqGroup = Int32.MinValue;

    #region Constructors
    public OnlineValidationGeneralCLIQQkeyGrupNotValid(Exception innerException = null) : base(innerException)
    {
    }

    public OnlineValidationGeneralCLIQQkeyGrupNotValid(Int32 cliqGroup, Exception innerException = null) : base(innerException)
    {
      _cliqGroup = cliqGroup;
    }
    #endregion

    #region Properties
    public Int32 CLIQGroup
    {
      get { return _cliqGroup; }
    }
    #endregion

    #region Methods
    public override String ToString()
    {
      ExceptionData exData = new ExceptionData(this);

      if (this.CLIQGroup != Int32.MinValue)
        exData.AddCustomData("CLIQ Group = " + this.CLIQGroup.ToString());

      return exData.ToString();
    }
    #endregion

  }
}
