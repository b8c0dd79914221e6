/*
 * Exception for a system ID card that could not be updated, with the card number kept for ToString
 * to append through ExceptionData.
 */
using System;
using CustomExceptions.Entities.SystemIDCards.Base;

namespace CustomExceptions.Entities.SystemIDCards
{
  public class SystemIDCardNotUpdatedException : SystemIDCardsBaseException
  {
    #region Private Members

    /// <summary>
    /// Null until the card-number constructor sets it.
    /// </summary>
    private string _IDCardNo;

    #endregion

    #region Constructors

    public SystemIDCardNotUpdatedException(Exception innerException = null) : base(innerException)
    {
    }

    public SystemIDCardNotUpdatedException(string    iDCardNo,
                                           Exception innerException = null) : base(innerException)
    {
      _IDCardNo = iDCardNo;
    }

    #endregion

    #region Properties

    public string IDCardNo
    {
      get
      {
        return _IDCardNo;
      }
    }

    #endregion

    #region Methods

    public override string ToString()
    {
      var data = new ExceptionData(this);

      // The card line is added unconditionally, so the parameterless constructor gives "IDCardNo =
      // " followed by nothing.
      data.AddCustomData("IDCardNo = " + IDCardNo);

      return data.ToString();
    }

    #endregion
  }
}
