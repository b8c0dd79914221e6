using System;
using CustomExceptions.Entities.System.Base;

namespace CustomExceptions.Entities.System
{
  public class SystemNotFoundException : SystemBaseException
  {
    #region Private Members

    /// <summary>
    /// Zero marks "not supplied"; ToString omits zero IDs.
    /// </summary>
    private int _IDInstallation;

    private int _IDSystem;

    /// <summary>
    /// Stays null unless the CYMENEX constructor is used.
    /// </summary>
    private string _CYMENEX;

    #endregion

    #region Constructors

    public SystemNotFoundException(Exception innerException = null) : base(innerException)
    {
    }

    /// <summary>
    /// Sets only the CYMENEX; both IDs stay 0 and are omitted.
    /// </summary>
    public SystemNotFoundException(string    cymenex,
                                   Exception innerException = null) : base(innerException)
    {
      _CYMENEX = cymenex;
    }

    /// <summary>
    /// Sets only the IDs; CYMENEX stays null.
    /// </summary>
    public SystemNotFoundException(int       idInstallation,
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

    public string CYMENEX
    {
      get
      {
        return _CYMENEX;
      }
    }

    #endregion

    #region Methods

    /// <summary>
    /// IDs are filtered on zero, but the CYMENEX line is always added, giving "CYMENEX = " with nothing
    /// after it when unset.
    /// </summary>
    public override string ToString()
    {
      var data = new ExceptionData(this);

      if (IDInstallation != 0)
      {
        data.AddCustomData("IDInstallation = " + IDInstallation.ToString());
      }
      if (IDSystem != 0)
      {
        data.AddCustomData("IDSystem = " + IDSystem.ToString());
      }
      data.AddCustomData("CYMENEX = " + CYMENEX);

      return data.ToString();
    }

    #endregion
  }
}
