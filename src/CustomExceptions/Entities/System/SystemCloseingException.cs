/*
 * Exception for a failure while closing a system. The system is identified either by installation
 * and system IDs or by a single text holding a CYMENEX or an ID card value, and ToString reports
 * whichever set was supplied through ExceptionData.
 */
using System;
using CustomExceptions.Entities.System.Base;

namespace CustomExceptions.Entities.System
{
  public class SystemCloseingException : SystemBaseException
  {
    #region Private Members

    /// <summary>
    /// int.MinValue, not 0, is the unset marker for both IDs, so IDs of 0 passed to the ID
    /// constructor are still printed.
    /// </summary>
    private int _IDInstallation = int.MinValue;

    private int _IDSystem = int.MinValue;

    /// <summary>
    /// Holds a CYMENEX or an ID card number; the field does not record which of the two it is.
    /// </summary>
    private string _CYMENEXOrIDCard;

    #endregion

    #region Constructors

    public SystemCloseingException(Exception innerException = null) : base(innerException)
    {
    }

    /// <summary>
    /// Sets only the card or CYMENEX text; both IDs keep int.MinValue and are omitted from ToString.
    /// </summary>
    public SystemCloseingException(string    cymenexOrIDCard,
                                   Exception innerException = null) : base(innerException)
    {
      _CYMENEXOrIDCard = cymenexOrIDCard;
    }

    /// <summary>
    /// Sets only the IDs; CYMENEXOrIDCard stays null and is omitted.
    /// </summary>
    public SystemCloseingException(int       idInstallation,
                                   int       idSystem,
                                   Exception innerException = null) : base(innerException)
    {
      _IDInstallation = idInstallation;
      _IDSystem       = idSystem;
    }

    #endregion

    #region Properties

    public int IDInstallation
    {
      get
      {
        return _IDInstallation;
      }
    }

    public int IDSystem
    {
      get
      {
        return _IDSystem;
      }
    }

    public string CYMENEXOrIDCard
    {
      get
      {
        return _CYMENEXOrIDCard;
      }
    }

    #endregion

    #region Methods

    public override string ToString()
    {
      var data = new ExceptionData(this);

      // Each of the three values is checked on its own; new SystemCloseingException(0, 9) yields
      // "IDInstallation = 0" and "IDSystem = 9" and no text line.
      if (IDInstallation != int.MinValue)
      {
        data.AddCustomData("IDInstallation = " + IDInstallation.ToString());
      }
      if (IDSystem != int.MinValue)
      {
        data.AddCustomData("IDSystem = " + IDSystem.ToString());
      }
      if (CYMENEXOrIDCard != null)
      {
        data.AddCustomData("CYMENEX or IDCard = " + CYMENEXOrIDCard);
      }

      return data.ToString();
    }

    #endregion
  }
}
