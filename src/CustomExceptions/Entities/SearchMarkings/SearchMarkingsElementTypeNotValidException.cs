/*
 * Exception for a search-marking element type that was rejected, keeping the offending value and
 * reporting it from ToString via ExceptionData.
 */
using System;
using CustomExceptions.Entities.SearchMarkings.Base;

namespace CustomExceptions.Entities.SearchMarkings
{
  public class SearchMarkingsElementTypeNotValidException : SearchMarkingsBaseException
  {
    #region Private Members

    /// <summary>
    /// int.MinValue rather than 0 marks "not given", so an element type of 0 is still reported.
    /// </summary>
    private int _ElementType = int.MinValue;

    #endregion

    #region Constructors

    public SearchMarkingsElementTypeNotValidException(Exception innerException = null) : base(innerException)
    {
    }

    public SearchMarkingsElementTypeNotValidException(int       elementType,
                                                      Exception innerException = null) : base(innerException)
    {
      _ElementType = elementType;
    }

    #endregion

    #region Properties

    public int ElementType
    {
      get
      {
        return _ElementType;
      }
    }

    #endregion

    #region Methods

    public override string ToString()
    {
      var data = new ExceptionData(this);

      // Constructed with 0, the output gains "ElementType = 0"; only int.MinValue, explicit or
      // defaulted, is skipped.
      if (ElementType != int.MinValue)
      {
        data.AddCustomData("ElementType = " + ElementType.ToString());
      }

      return data.ToString();
    }

    #endregion
  }
}
