/*
 * Request to fetch one user, picked by IDInstallation and IDUser and authorized by an access
 * token. No defaults are set, so the token starts null.
 */
#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member

using System;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Users
{
  [DataContract]
  public class GetUserByIDServerMessage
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

    [DataMember]
    public Int32 IDUser
    {
      get;
      set;
    }
  }
}
