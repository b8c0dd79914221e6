/*
 * Exception signalling that a user's contact information lacks a main email; no item or user
 * identifiers are recorded.
 */
using System;
using CustomExceptions.Entities.Users.ContactInformation.Base;

namespace CustomExceptions.Entities.Users.ContactInformation
{
  public class UserContactInformationItemNotHaveMainEmail : UserContactInformationException
  {
    #region Constructors

    public UserContactInformationItemNotHaveMainEmail(Exception innerException = null) : base(innerException)
    {
    }

    #endregion
  }
}
