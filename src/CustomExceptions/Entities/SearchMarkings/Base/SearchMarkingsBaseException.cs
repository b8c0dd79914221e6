/*
 * Common base for search-marking errors; its constructor requires the inner exception argument,
 * which subclasses forward, possibly as null.
 */
using System;
using CustomExceptions.Entities.Base;

namespace CustomExceptions.Entities.SearchMarkings.Base
{
  public class SearchMarkingsBaseException : EntityException
  {
    #region Constructors

    public SearchMarkingsBaseException(Exception innerException) : base(innerException)
    {
    }

    #endregion
  }
}
