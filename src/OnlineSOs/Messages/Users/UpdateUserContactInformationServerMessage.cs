/*
 * Request to replace one contact-information item of the user picked by IDInstallation and IDUser.
 * It sends both the old and the new item with an access token and RecordVersion.
 */
#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member

using System;
using System.Runtime.Serialization;
using OnlineSOs.Entities.SubEntities.Users;

namespace OnlineSOs.Messages.Users
{
  [DataContract]
  public class UpdateUserContactInformationServerMessage
  {
    /// <summary>
    /// Code-built instances start with an empty token, zero IDs and version, and both items null.
    /// Deserialization skips this constructor, so the payload's values are used.
    /// </summary>
    public UpdateUserContactInformationServerMessage()
    {
      AccessToken = "";
      IDInstallation = 0;
      IDUser = 0;
      RecordVersion = 0;
      NewContactInformationItemSO = null;
      OldContactInformationItemSO = null;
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

    [DataMember]
    public UserContactInformationItemSO NewContactInformationItemSO;

    /// <summary>
    /// Both items are public fields, not properties, and both are serialized.
    /// </summary>
    [DataMember]
    public UserContactInformationItemSO OldContactInformationItemSO;
  }
}
