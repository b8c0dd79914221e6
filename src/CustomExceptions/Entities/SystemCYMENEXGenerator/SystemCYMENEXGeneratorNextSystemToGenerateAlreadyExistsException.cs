/*
 * Exception for a next CYMENEX that already exists, carrying that value; ToString reports it
 * through ExceptionData when it is neither null nor empty.
 */
using System;
using CustomExceptions.Entities.SystemCYMENEXGenerator.Base;

namespace CustomExceptions.Entities.SystemCYMENEXGenerator
{
  public class SystemCYMENEXGeneratorNextSystemToGenerateAlreadyExistsException : SystemCYMENEXGeneratorBaseException
  {
    #region Private Members

    /// <summary>
    /// Starts as an empty string rather than null, so the getter returns "" when only an inner
    /// exception was passed.
    /// </summary>
    private string _NextCYMENEX = "";

    #endregion

    #region Constructors

    public SystemCYMENEXGeneratorNextSystemToGenerateAlreadyExistsException(Exception innerException = null) :
      base(innerException)
    {
    }

    /// <summary>
    /// A null nextCYMENEX overwrites the empty default, so the NextCYMENEX property can return null
    /// even though ToString hides it.
    /// </summary>
    public SystemCYMENEXGeneratorNextSystemToGenerateAlreadyExistsException(string    nextCYMENEX,
                                                                        Exception innerException = null) :
      base(innerException)
    {
      _NextCYMENEX = nextCYMENEX;
    }

    #endregion

    #region Properties

    public string NextCYMENEX
    {
      get
      {
        return _NextCYMENEX;
      }
    }

    #endregion

    #region Methods

    /// <summary>
    /// Adds the CYMENEX line only for a non-empty value, so a null passed to the constructor is also
    /// omitted.
    /// </summary>
    public override string ToString()
    {
      var data = new ExceptionData(this);

      if (!string.IsNullOrEmpty(NextCYMENEX))
      {
        data.AddCustomData("Next CYMENEX = " + NextCYMENEX);
      }

      return data.ToString();
    }

    #endregion
  }
}
