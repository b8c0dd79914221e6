/*
 * Exception for user rights that were not updated, holding installation and user IDs that ToString
 * appends when nonzero; it derives from UserException directly rather than from
 * UserRightsException.
 */
using System;
using CustomExceptions.Entities.Users.Base;

namespace CustomExceptions.Entities.Users.UserRights
{
  /// <exclude/>
  public class UserRightsNotUpdatedException : UserException
  {
    #region Private Members

    /// <summary>
    /// Unlike UserRightsNotFoundException, 0 rather than -255 marks an unset ID here.
    /// </summary>
    private int _IDInstallation;

    private int _IDUser;

    #endregion

    public UserRightsNotUpdatedException(Exception innerException = null) : base(innerException)
    {
    }

    public UserRightsNotUpdatedException(int       idInstallation,
                                         int       idUser,
                                         Exception innerException = null) : base(innerException)
    {
      _IDInstallation = idInstallation;
      _IDUser         = idUser;
    }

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

    public override string ToString()
    {
      var data = new ExceptionData(this);

      // (5, 0) prints only "IDInstallation = 5"; a catch for UserRightsException does not catch
      // this type.
      if (IDInstallation != 0)
      {
        data.AddCustomData("IDInstallation = " + IDInstallation.ToString());
      }

      if (IDUser != 0)
      {
        data.AddCustomData("IDUser = " + IDUser.ToString());
      }

      return data.ToString();
    }
  }
}
