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
    /// Adds a UserRights line with the bytes of the data given; the parsers always give some.
    /// </summary>
    public override string ToString()
    {
      var data = new ExceptionData(this);

      // This concatenation writes the bytes of the array.
      data.AddCustomData("UserRights = " + BitConverter.ToString(UserRights));

      return data.ToString();
    }
  }
}
