/*
 * Validation exception holding a rejected language code string, read-only after construction. Null
 * means there is no code; it is both the default and what the parameterless constructor leaves.
 * Otherwise ToString appends "Language Code = " plus the string, so an empty string still produces
 * a line with nothing after the equals sign.
 */
using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.General
{
  public class OnlineValidationGeneralLanguageCodeException : OnlineValidationException
  {
    private String _LanguageCode;

    #region Constructors
    public OnlineValidationGeneralLanguageCodeException(Exception innerException = null) : base(innerException)
    {
    }

    public OnlineValidationGeneralLanguageCodeException(String languageCode, Exception innerException = null) : base(innerException)
    {
      this._LanguageCode = languageCode;
    }
    #endregion

    #region Properties
      public String LanguageCode
      {
        get { return this._LanguageCode; }
      }
    #endregion

    #region Methods
      public override String ToString()
      {
        ExceptionData exData = new ExceptionData(this);

        if (this.LanguageCode != null)
          exData.AddCustomData("Language Code = " + this.LanguageCode);

        return exData.ToString();
      }
      #endregion
  }
}
