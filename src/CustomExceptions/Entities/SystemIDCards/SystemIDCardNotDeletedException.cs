/*
 * Exception for a system ID card that could not be deleted. It identifies the card by a Cymenex
 * string rather than a card number, and ToString adds that value to the ExceptionData output.
 */
using System;
using CustomExceptions.Entities.SystemIDCards.Base;

namespace CustomExceptions.Entities.SystemIDCards
{
  public class SystemIDCardNotDeletedException : SystemIDCardsBaseException
  {
    #region Private Members

    /// <summary>
    /// Null unless the string constructor is used.
    /// </summary>
    private string _Cymenex;

    #endregion

    #region Constructors

    public SystemIDCardNotDeletedException(Exception innerException = null) : base(innerException)
    {
    }

    /// <summary>
    /// Takes the Cymenex text as given; null or empty values are stored without checks.
    /// </summary>
    public SystemIDCardNotDeletedException(string    cymenex,
                                           Exception innerException = null) : base(innerException)
    {
      _Cymenex = cymenex;
    }

    #endregion

    #region Properties

    public string Cymenex
    {
      get
      {
        return _Cymenex;
      }
    }

    #endregion

    #region Methods

    /// <summary>
    /// Always adds the Cymenex line; when unset it reads "Cymenex = " with nothing after it.
    /// </summary>
    public override string ToString()
    {
      var data = new ExceptionData(this);

      data.AddCustomData("Cymenex = " + Cymenex);

      return data.ToString();
    }

    #endregion
  }
}
