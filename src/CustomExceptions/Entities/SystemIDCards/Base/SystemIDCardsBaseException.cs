/*
 * Base for system ID card errors; its one constructor takes the inner exception without a default,
 * which subclasses supply.
 */
using System;
using CustomExceptions.Entities.Base;

namespace CustomExceptions.Entities.SystemIDCards.Base
{
  public class SystemIDCardsBaseException : EntityException
  {
    #region Constructors

    public SystemIDCardsBaseException(Exception innerException) : base(innerException)
    {
    }

    #endregion
  }
}
