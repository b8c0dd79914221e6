/*
 * Request to issue key IDKey to user IDUser in installation IDInstallation. It carries a list of
 * record versions, not a single one, and the list is null until set.
 */
#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member

using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Users
{
  [DataContract]
  public class IssueKeyToUserServerMessage
  {
    [DataMember]
    public String AccessToken
    {
      get;
      set;
    }

    [DataMember]
    public Int32 IDKey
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
    public List<Int32> RecordVersions
    {
      get;
      set;
    }
  }
}
