/*
 * Exception for a reseller email that failed a check. It carries the rejected email so ToString
 * can report it alongside the data ExceptionData collects for the exception itself.
 */
using System;
using CustomExceptions.Entities.Resellers.Base;

namespace CustomExceptions.Entities.Resellers
{
  public class ResellerEmailNotValidException : ResellerException
  {
    #region Private Members

    /// <summary>
    /// Null when only an inner exception is passed; ToString then leaves out the Email line.
    /// </summary>
    private string _Email;

    #endregion

    #region Constructors

    public ResellerEmailNotValidException(Exception innerException = null) : base(innerException)
    {
    }

    public ResellerEmailNotValidException(string    email,
                                          Exception innerException = null) : base(innerException)
    {
      _Email = email;
    }

    #endregion

    #region Properties

    public string Email
    {
      get
      {
        return _Email;
      }
    }

    #endregion

    #region Methods

    public override string ToString()
    {
      var data = new ExceptionData(this);

      if (Email != null)
      {
        data.AddCustomData("Email = " + Email);
      }

      return data.ToString();
    }

    #endregion
  }
}
