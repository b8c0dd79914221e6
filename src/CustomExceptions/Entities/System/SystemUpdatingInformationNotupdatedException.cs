/*
 * Exception for a system's updating information that was not updated, storing installation and
 * system IDs that ToString emits when nonzero.
 */
using System;
using CustomExceptions.Entities.System.Base;

namespace CustomExceptions.Entities.System
{
  public class SystemUpdatingInformationNotupdatedException : SystemBaseException
  {
    #region Private Members

    /// <summary>
    /// 0 by default; ToString uses 0 as the "absent" marker for both fields.
    /// </summary>
    private int _IDInstallation;

    private int _IDSystem;

    #endregion

    #region Constructors

    public SystemUpdatingInformationNotupdatedException(Exception innerException = null) : base(innerException)
    {
    }

    /// <summary>
    /// Arguments are positional ints in installation-then-system order.
    /// </summary>
    public SystemUpdatingInformationNotupdatedException(int       idInstallation,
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

    #endregion

    #region Methods

    public override string ToString()
    {
      var data = new ExceptionData(this);

      // The checks run independently: (9, 0) prints only "IDInstallation = 9", and (0, 0), like
      // the parameterless constructor, adds no lines beyond ExceptionData.
      if (IDInstallation != 0)
      {
        data.AddCustomData("IDInstallation = " + IDInstallation.ToString());
      }

      if (IDSystem != 0)
      {
        data.AddCustomData("IDSystem = " + IDSystem.ToString());
      }

      return data.ToString();
    }

    #endregion
  }
}
