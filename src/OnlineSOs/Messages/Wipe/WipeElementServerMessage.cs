/*
 * Request to wipe an element of a given WipeElementTypeSO, carrying an access token and a
 * TokenKeySO.
 */
#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member

using System;
using System.Runtime.Serialization;
using OnlineSOs.Enumerations.Wipe;
using OnlineSOs.Misc.TokenKey;

namespace OnlineSOs.Messages.Wipe
{
  [DataContract]
  public class WipeElementServerMessage
  {
    /// <summary>
    /// TokenKey is non-null for code-built instances. Deserialized ones hold whatever the payload
    /// gives.
    /// </summary>
    public WipeElementServerMessage()
    {
      TokenKey = new TokenKeySO();
    }

    [DataMember]
    public String AccessToken
    {
      get;
      set;
    }

    [DataMember]
    public WipeElementTypeSO ElementType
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
  }
}
