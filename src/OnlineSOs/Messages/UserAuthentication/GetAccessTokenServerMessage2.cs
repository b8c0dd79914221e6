/*
 * Variant of the access-token request that carries a TokenKeySO instead of a company code and CLIQ
 * identity. It also holds program type, version and the PIN or PUK string, none with defaults.
 */
#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member

using System;
using System.Runtime.Serialization;
using OnlineSOs.Enumerations.Installation;
using OnlineSOs.Misc;
using OnlineSOs.Misc.TokenKey;

namespace OnlineSOs.Messages.UserAuthentication
{
  [DataContract]
  public class GetAccessTokenServerMessage2
  {
    [DataMember]
    public InstallationSOType ProgramType
    {
      get;
      set;
    }

    [DataMember]
    public ProgramVersionSO ProgramVersion
    {
      get;
      set;
    }

    [DataMember]
    public TokenKeySO TokenKey
    {
      get;
      set;
    }

    [DataMember]
    public String PINPUK
    {
      get;
      set;
    }
  }
}
