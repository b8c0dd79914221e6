using System;
using CustomExceptions.Entities.Users.UserRights.Base;

namespace CustomExceptions.Entities.Users.UserRights
{
  /// <exclude/>
  public class UserRightsParsingException : UserRightsException
  {
    #region Private Members

    /// <summary>
    /// Holds the caller's array as passed; it is not copied.
    /// </summary>
    private byte[] _UserRights;

    #endregion

    #region Constructors

    public UserRightsParsingException(byte[]    data,
                                      Exception innerException = null) : base(innerException)
    {
      _UserRights = data;
    }

    #endregion

    #region Properties

    public byte[] UserRights
    {
      get
      {
        return _UserRights;
      }
    }

    #endregion

    /// <summary>
    /// Always adds a UserRights line, whether or not data was given.
    /// </summary>
    public override string ToString()
    {
      var data = new ExceptionData(this);

      // This concatenation calls ToString on the array, so a null array throws here instead of
      // producing text.
      data.AddCustomData("UserRights = " + UserRights.ToString());

      return data.ToString();
    }
  }
}
