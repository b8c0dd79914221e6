/*
 * Validation exception identifying a user and a system, each by its installation ID and its own
 * ID. All four values start at Int32.MinValue and the properties are read-only. The full
 * constructor sets all four at once; otherwise all four stay unset. ToString appends one labelled
 * line for each value that is not Int32.MinValue, after the ExceptionData built from the
 * exception. The order is user installation, user, system installation, system.
 */
using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.General
{
  public class OnlineValidationGeneralUserNotWorkingWithThisSystemException : OnlineValidationException
  {
    private Int32 _UserIDInstallation = Int32.MinValue;
    private Int32 _IDUser = Int32.MinValue;
    private Int32 _SystemIDInstallation = Int32.MinValue;
    private Int32 _IDSystem = Int32.MinValue;

    #region Constructors

    public OnlineValidationGeneralUserNotWorkingWithThisSystemException(Exception innerException = null) : base(innerException) { }

    /// <summary>
    /// Parameter order matters: the user pair comes first, then the system pair. For example, (1,
    /// 20, 1, 300) records user 20 and system 300, both in installation 1.
    /// </summary>
    public OnlineValidationGeneralUserNotWorkingWithThisSystemException(Int32 userIDInstallation, Int32 idUser, Int32 systemIDInstallation, Int32 idSystem, Exception innerException = null) : base(innerException)
    {
      _UserIDInstallation = userIDInstallation;
      _IDUser = idUser;
      _SystemIDInstallation = systemIDInstallation;
      _IDSystem = idSystem;
    }
    #endregion

    #region Properties
    public Int32 UserIDInstallation
    {
      get { return _UserIDInstallation; }
    }

    public Int32 IDUser
    {
      get { return _IDUser; }
    }

    public Int32 SystemIDInstallation
    {
      get { return _SystemIDInstallation; }
    }

    public Int32 IDSystem
    {
      get { return _IDSystem; }
    }
    #endregion

    #region Methods
    public override String ToString()
    {
      ExceptionData exData = new ExceptionData(this);

      if (this.UserIDInstallation != Int32.MinValue)
        exData.AddCustomData("User ID Installation = " + this.UserIDInstallation.ToString());

      if (this.IDUser != Int32.MinValue)
        exData.AddCustomData("IDUser = " + this.IDUser.ToString());

      if (this.SystemIDInstallation != Int32.MinValue)
        exData.AddCustomData("System ID Installation = " + this.SystemIDInstallation.ToString());

      if (this.IDSystem != Int32.MinValue)
        exData.AddCustomData("ID System = " + this.IDSystem.ToString());

      return exData.ToString();
    }
    #endregion
  }
}
