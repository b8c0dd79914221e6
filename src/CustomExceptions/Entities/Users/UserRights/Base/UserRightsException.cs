/*
 * Base for user rights errors, built on UserException; its constructor requires the inner
 * exception argument from subclasses.
 */
using System;
using CustomExceptions.Entities.Users.Base;

namespace CustomExceptions.Entities.Users.UserRights.Base
{
  /// <exclude/>
  public class UserRightsException : UserException
  {
    #region Constructors

    public UserRightsException(Exception innerException) : base(innerException)
    {
    }

    #endregion
  }
}
