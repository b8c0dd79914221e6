/*
 * Exception for a reseller that could not be found; the optional ID is kept and reported by
 * ToString through ExceptionData.
 */
using System;
using CustomExceptions.Entities.Resellers.Base;

namespace CustomExceptions.Entities.Resellers
{
  public class ResellerNotFoundException : ResellerException
  {
    #region Private Members

    private int _ID;

    #endregion

    #region Constructors

    public ResellerNotFoundException(Exception innerException = null) : base(innerException)
    {
    }

    public ResellerNotFoundException(int       id,
                                     Exception innerException = null) : base(innerException)
    {
      _ID = id;
    }

    #endregion

    #region Properties

    public int ID
    {
      get
      {
        return _ID;
      }
    }

    #endregion

    #region Methods

    public override string ToString()
    {
      var data = new ExceptionData(this);

      // An ID of 0, whether defaulted or passed in, is treated as absent and adds no line; -3 is
      // still printed as "ID = -3".
      if (ID != 0)
      {
        data.AddCustomData("ID = " + ID.ToString());
      }

      return data.ToString();
    }

    #endregion
  }
}
