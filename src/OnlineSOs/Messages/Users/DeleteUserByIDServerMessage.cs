/*
 * Request to delete the user picked by IDInstallation and IDUser, carrying an access token and
 * RecordVersion.
 */
#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member

using System;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Users
{
  [DataContract]
  public class DeleteUserByIDServerMessage
  {
    /// <summary>
    /// Instances built in code start with an empty token and zero IDs and version. Deserialized
    /// ones take the payload's values.
    /// </summary>
    public DeleteUserByIDServerMessage()
    {
      AccessToken = "";
      IDInstallation = 0;
      IDUser = 0;
      RecordVersion = 0;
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
  }
}
