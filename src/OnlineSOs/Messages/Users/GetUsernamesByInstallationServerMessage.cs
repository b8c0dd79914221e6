/*
 * Request for the usernames of one installation, named by IDInstallation and authorized by an
 * access token string.
 */
#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member

using System;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Users
{
  [DataContract]
  public class GetUsernamesByInstallationServerMessage
  {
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
  }
}
