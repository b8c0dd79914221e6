/*
 * Exception signalling that a system ID card was not found; it stores no card data, only an
 * optional inner exception.
 */
using System;
using CustomExceptions.Entities.SystemIDCards.Base;

namespace CustomExceptions.Entities.SystemIDCards
{
  public class SystemIDCardNotFoundException : SystemIDCardsBaseException
  {
    #region Constructors

    public SystemIDCardNotFoundException(Exception innerException = null) : base(innerException)
    {
    }

    #endregion
  }
}
