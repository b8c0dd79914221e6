/*
 * Exception signalling that a user contact information item was not added; it adds no fields and
 * uses the inherited ToString.
 */
using System;
using CustomExceptions.Entities.Users.ContactInformation.Base;

namespace CustomExceptions.Entities.Users.ContactInformation
{
  /// <exclude/>
  public class UserContactInformationItemNotAdded : UserContactInformationException
  {
    #region Constructors

    public UserContactInformationItemNotAdded(Exception innerException = null) : base(innerException)
    {
    }

    #endregion
  }
}
