/*
 * Request to change a system's time zone. The system is named by IDInstallation and IDSystem, and
 * the request sends the old and new zone strings plus a RecordVersion.
 */
#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member

using System;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Users
{
  [DataContract]
  public class SetSystemTimeZoneServerMessage
  {
    /// <summary>
    /// Code-built instances start with empty token and zone strings and zero IDs. RecordVersion is
    /// left at the int default 0.
    /// </summary>
    public SetSystemTimeZoneServerMessage()
    {
      AccessToken = "";
      IDInstallation = 0;
      IDSystem = 0;
      OldTimeZone = "";
      NewTimeZone = "";
    }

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
    public Int32 IDSystem
    {
      get;
      set;
    }

    [DataMember]
    public Int32 RecordVersion
    {
      get;
      set;
    }

    [DataMember]
    public String OldTimeZone
    {
      get;
      set;
    }

    [DataMember]
    public String NewTimeZone
    {
      get;
      set;
    }
  }
}
