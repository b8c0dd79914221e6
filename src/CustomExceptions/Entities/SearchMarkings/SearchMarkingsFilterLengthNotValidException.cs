/*
 * Exception for a search filter whose length was rejected; the filter text rides along and is
 * added to the ToString output through ExceptionData.
 */
using System;
using CustomExceptions.Entities.SearchMarkings.Base;

namespace CustomExceptions.Entities.SearchMarkings
{
  public class SearchMarkingsFilterLengthNotValidException : SearchMarkingsBaseException
  {
    #region Private Members

    /// <summary>
    /// Set only by the two-argument constructor.
    /// </summary>
    private string _Filter;

    #endregion

    #region Constructors

    public SearchMarkingsFilterLengthNotValidException(Exception innerException = null) : base(innerException)
    {
    }

    public SearchMarkingsFilterLengthNotValidException(string    filter,
                                                       Exception innerException = null) : base(innerException)
    {
      _Filter = filter;
    }

    #endregion

    #region Properties

    public string Filter
    {
      get
      {
        return _Filter;
      }
    }

    #endregion

    #region Methods

    public override string ToString()
    {
      var data = new ExceptionData(this);

      // A null filter, as left by the innerException-only constructor, adds no line; an empty
      // string still yields "Filter = ".
      if (Filter != null)
      {
        data.AddCustomData("Filter = " + Filter);
      }

      return data.ToString();
    }

    #endregion
  }
}
