/*
 * Request for the required client version text, keyed by program type and company code.
 */
#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member

using System;
using System.Runtime.Serialization;
using OnlineSOs.Enumerations.Installation;

namespace OnlineSOs.Messages.UserAuthentication
{
  [DataContract]
  public class GetRequiredClientVersionTextServerMessage
  {
    [DataMember]
    public InstallationSOType ProgramType
    {
      get;
      set;
    }

    [DataMember]
#pragma warning disable CS0618 // Type or member is obsolete
    public Types.General.AACompanyCode AACompanyCode
#pragma warning restore CS0618 // Type or member is obsolete
    {
      get;
      set;
    }
  }
}
