/*
 * Base for user contact information errors, built on UserException; subclasses must pass it an
 * inner exception argument, which may be null.
 */
using System;
using CustomExceptions.Entities.Users.Base;

namespace CustomExceptions.Entities.Users.ContactInformation.Base
{
  /// <exclude/>
  public class UserContactInformationException : UserException
  {
    #region Constructors

    public UserContactInformationException(Exception innerException) : base(innerException)
    {
    }

    #endregion
  }
}
