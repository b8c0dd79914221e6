/*
 * Carries the server's reply to a multi-command operation: the operation kind, a status byte, and
 * three lists with per-command response bytes, integer results and executed flags. It also holds
 * an access token, an ID, raw data bytes and a company code, all sent as data-contract members.
 */
#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member

using System.Collections.Generic;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Special
{
  [DataContract]
  public class MulticommandServerMessage
  {
    private OnlineSOs.Enumerations.SecureServer.MulticommandOperation _Operation;
    /// <summary>
    /// Nothing in this class keeps the counts of the three command lists equal, so code that
    /// indexes them together must check each count.
    /// </summary>
    private List<byte[]> _CommandResponses;
    private List<int> _CommandResults;
    private List<bool> _CommandsExecuted;
    private byte _Status;
    private OnlineSOs.Enumerations.General.AACompanyCodeSO _AACompanyCode;
    /// <summary>
    /// These initializers and the constructor's empty lists apply only to objects built in code.
    /// Data-contract deserialization does not run them, so a member missing from the payload
    /// arrives as null.
    /// </summary>
    private string _AccessToken = "";
    private string _ID = "";
    private byte[] _Data = new byte[0];

    public MulticommandServerMessage()
    {
      _CommandResponses = new List<byte[]>();
      _CommandResults = new List<int>();
      _CommandsExecuted = new List<bool>();
    }

    [DataMember]
    public string AccessToken
    {
      get { return _AccessToken; }
      set { _AccessToken = value; }
    }

    [DataMember]
    public string ID
    {
      get { return _ID; }
      set { _ID = value; }
    }

    [DataMember]
    public byte Status
    {
      get { return _Status; }
      set { _Status = value; }
    }

    [DataMember]
    public List<byte[]> CommandResponses
    {
      get { return _CommandResponses; }
      set { _CommandResponses = value; }
    }

    [DataMember]
    public List<int> CommandResults
    {
      get { return _CommandResults; }
      set { _CommandResults = value; }
    }

    [DataMember]
    public List<bool> CommandsExecuted
    {
      get { return _CommandsExecuted; }
      set { _CommandsExecuted = value; }
    }

    [DataMember]
    public OnlineSOs.Enumerations.SecureServer.MulticommandOperation Operation
    {
      get { return _Operation; }
      set { _Operation = value; }
    }

    [DataMember]
    public byte[] Data
    {
      get { return _Data; }
      set { _Data = value; }
    }

    [DataMember]
    public OnlineSOs.Enumerations.General.AACompanyCodeSO AACompanyCode
    {
      get { return _AACompanyCode; }
      set { _AACompanyCode = value; }
    }
  }
}
