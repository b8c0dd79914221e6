#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member

using System;
using OnlineSOs.Entities;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Users
{
  /// <summary>
  /// Same shape as CreateNewUserServerMessage minus UserRights. Nothing here sets defaults.
  /// </summary>
  [DataContract]
  public class CreateNewUserAdministratorServerMessage
  {
    [DataMember]
    public String AccessToken
    {
      get;
      set;
    }

    [DataMember]
    public UserSO NEWUser
    {
      get;
      set;
    }
  }
}
