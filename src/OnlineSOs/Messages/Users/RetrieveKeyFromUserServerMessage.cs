/*
 * Request to take key IDKey back from user IDUser in installation IDInstallation. It carries a
 * list of record versions that is null until set.
 */
#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member

using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Users
{
  [DataContract]
  public class RetrieveKeyFromUserServerMessage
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
