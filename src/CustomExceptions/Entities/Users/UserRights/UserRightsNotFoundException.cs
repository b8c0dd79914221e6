/*
 * Exception for user rights that could not be found for an installation and user; ToString lists
 * whichever of the two IDs was given after the ExceptionData text.
 */
using System;
using CustomExceptions.Entities.Users.UserRights.Base;

namespace CustomExceptions.Entities.Users.UserRights
{
  /// <exclude/>
  public class UserRightsNotFoundException : UserRightsException
  {
    #region Private Members

    /// <summary>
    /// -255 is the unset marker for both IDs, so 0 and other negative IDs remain reportable.
    /// </summary>
    private int _IDInstallation = -255;

    private int _IDUser = -255;

    #endregion

    #region Constructors

    public UserRightsNotFoundException(Exception innerException = null) : base(innerException)
    {
    }

    public UserRightsNotFoundException(int idInstallation,
                                       int idUser,
                                       Exception innerException = null) : base(innerException)
    {
      _IDInstallation = idInstallation;
      _IDUser         = idUser;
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

    public int IDUser
    {
      get
      {
        return _IDUser;
      }
    }

    #endregion

    #region Methods

    public override string ToString()
    {
      var data = new ExceptionData(this);

      // (0, 42) prints "IDInstallation = 0" and "IDUser = 42"; only an ID of exactly -255 is
      // omitted.
      if (IDInstallation != -255)
      {
        data.AddCustomData("IDInstallation = " + IDInstallation.ToString());
      }

      if (IDUser != -255)
      {
        data.AddCustomData("IDUser = " + IDUser.ToString());
      }

      return data.ToString();
    }

    #endregion
  }
}
