/*
 * Request to add one contact-information item to the user picked by IDInstallation and IDUser,
 * with an access token and RecordVersion.
 */
#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member

using System;
using System.Runtime.Serialization;
using OnlineSOs.Entities.SubEntities.Users;

namespace OnlineSOs.Messages.Users
{
  [DataContract]
  public class AddUserContactInformationServerMessage
  {
    /// <summary>
    /// These defaults apply only to instances built in code, because deserialization skips
    /// constructors.
    /// </summary>
    public AddUserContactInformationServerMessage()
    {
      AccessToken = "";
      IDInstallation = 0;
      IDUser = 0;
      RecordVersion = 0;
      NewContactInformationItemSO = null;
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
    /// Public field rather than property, but the data contract still serializes it.
    /// </summary>
    [DataMember]
    public UserContactInformationItemSO NewContactInformationItemSO;
  }
}
