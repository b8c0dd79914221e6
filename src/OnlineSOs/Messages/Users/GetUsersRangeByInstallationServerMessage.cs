/*
 * Request for a slice of one installation's users, bounded by RangeFrom and RangeTo. How the
 * bounds are read is left to the receiver.
 */
#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member

using System;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Users
{
  [DataContract]
  public class GetUsersRangeByInstallationServerMessage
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
    public Int32 RangeFrom
    {
      get;
      set;
    }

    [DataMember]
    public Int32 RangeTo
    {
      get;
      set;
    }
  }
}
