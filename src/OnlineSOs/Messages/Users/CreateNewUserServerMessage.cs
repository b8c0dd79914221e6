#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member

using System;
using OnlineSOs.Entities;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Users
{
  [DataContract]
  public class CreateNewUserServerMessage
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

    /// <summary>
    /// Public field, unlike the properties. It is null unless the sender supplies rights.
    /// </summary>
    [DataMember]
    public byte[] UserRights; 
  }
}
