/*
 * Request to change a system's creation date and time. The system is named by IDInstallation and
 * IDSystem, and the request sends both the old and new values with a RecordVersion.
 */
#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member

using System;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Users
{
  [DataContract]
  public class SetSystemCreationInformationServerMessage
  {
    /// <summary>
    /// Both times start at new DateTime(), which is DateTime.MinValue, for code-built instances.
    /// RecordVersion is not set here and keeps the int default 0.
    /// </summary>
    public SetSystemCreationInformationServerMessage()
    {
      AccessToken = "";
      IDInstallation = 0;
      IDSystem = 0;
      OldCreationInfo_DateTime = new DateTime();
      NewCreationInfo_DateTime = new DateTime();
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
    public DateTime OldCreationInfo_DateTime
    {
      get;
      set;
    }

    [DataMember]
    public DateTime NewCreationInfo_DateTime
    {
      get;
      set;
    }
  }
}
