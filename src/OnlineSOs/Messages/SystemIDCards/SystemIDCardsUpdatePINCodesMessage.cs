/*
 * Data contract pairing an ID card string with an IDCardPINCodesSO value. Both are public fields,
 * not properties.
 */
#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member

using System;
using System.Runtime.Serialization;
using OnlineSOs.Entities.SubEntities.System;

namespace OnlineSOs.Messages.SystemIDCards
{
  [DataContract]
  public class SystemIDCardsUpdatePINCodesMessage
  {
    [DataMember]
    public IDCardPINCodesSO iDCardPINCodes;

    [DataMember]
    public String idCard;
  }
}
