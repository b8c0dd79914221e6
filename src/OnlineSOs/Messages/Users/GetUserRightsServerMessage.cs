/*
 * Request for one user's rights, picked by IDInstallation and IDUser and authorized by an access
 * token. No member has a default.
 */
#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member

using System;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Users
{
  [DataContract]
  public class GetUserRightsServerMessage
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
