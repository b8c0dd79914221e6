/*
 * Wraps a NewSystemInformationSO with an array of external key/value pairs. Neither has a default,
 * so both start null.
 */
using System;
using System.Runtime.Serialization;


namespace OnlineSOs.Misc.Systems
{
  [DataContract]
  [Serializable]
  public class NewSystemInformationSOWithExternalKeyValueData
  {
    [DataMember] public NewSystemInformationSO NewSystemInformation { get; set; }

    [DataMember] public KeyValueSO[] AdditionalData { get; set; }
  }
}
