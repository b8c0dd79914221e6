/*
 * Request to remove one contact-information item from the user picked by IDInstallation and
 * IDUser, with token and RecordVersion.
 */
#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member

using System;
using System.Runtime.Serialization;
using OnlineSOs.Entities.SubEntities.Users;

namespace OnlineSOs.Messages.Users
{
  [DataContract]
  public class DeleteUserContactInformationServerMessage
  {
    /// <summary>
    /// Code-built instances start with an empty token, zero IDs and version, and a null item.
    /// Deserialization skips this constructor.
    /// </summary>
    public DeleteUserContactInformationServerMessage()
    {
      AccessToken = "";
      IDInstallation = 0;
      IDUser = 0;
      RecordVersion = 0;
      DeleteContactInformationItemSO = null;
    }

    [DataMember]
    public String AccessToken
    {
      get;
      set;
    }

    [DataMember]
    public Int32 IDInstallation
    {
      get;
      set;
    }

    [DataMember]
    public Int32 IDUser
    {
      get;
      set;
    }

    [DataMember]
    public Int32 RecordVersion
    {
      get;
      set;
    }

    /// <summary>
    /// Public field, not a property, yet still a data member.
    /// </summary>
    [DataMember]
    public UserContactInformationItemSO DeleteContactInformationItemSO;
  }
}
