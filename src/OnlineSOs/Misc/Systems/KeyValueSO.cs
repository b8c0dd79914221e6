/*
 * A string key and a string value, used as entries in the features and additional-data arrays.
 */
using System;
using System.Runtime.Serialization;


namespace OnlineSOs.Misc.Systems
{
  [DataContract]
  [Serializable]
  public class KeyValueSO
  {
    [DataMember] public string Key { get; set; }

    [DataMember] public string Value { get; set; }
  }
}
