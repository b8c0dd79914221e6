/*
 * Request data for getting an access token. The caller is identified by program type, program
 * version and company code, and presents a CLIQ identity plus a PIN or PUK string. No member has a
 * default, so unset references stay null.
 */
#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member

using System;
using System.Runtime.Serialization;
using OnlineSOs.Enumerations.General;
using OnlineSOs.Enumerations.Installation;
using OnlineSOs.Misc;
using OnlineSOs.Entities.SubEntities.CLIQ;

namespace OnlineSOs.Messages.UserAuthentication
{
  [DataContract]
  public class GetAccessTokenServerMessage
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
    public AACompanyCodeSO AACompanyCode
    {
      get;
      set;
    }

    [DataMember]
    public CLIQIdentitySO CLIQIdentity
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
