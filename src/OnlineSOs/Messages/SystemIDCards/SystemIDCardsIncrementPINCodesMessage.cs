/*
 * Data contract pairing an ID card string with an Int32 position, both as public fields.
 */
#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member

using System;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.SystemIDCards
{
  [DataContract]
  public class SystemIDCardsIncrementPINCodesMessage
  {
    [DataMember]
    public Int32 position;

    [DataMember]
    public String idCard;
  }
}
