/*
 * Imported remote PD that extends ImportedElementSO with a name, marking, PD type, key/value
 * features and extra data, and an optional product ID.
 */
using System;
using System.Runtime.Serialization;
using OnlineSOs.Enumerations.RemotePDs;
using Optional;


namespace OnlineSOs.Misc.Systems
{
  [DataContract]
  [Serializable]
  public class ImportedRemotePDSO : ImportedElementSO
  {
    [DataMember] public string Name { get; set; }
    [DataMember] public string Marking { get; set; }

    [DataMember] public KeyValueSO[] Features { get; set; }

    /// <summary>
    /// Unlike ImportedKeySO, AdditionalData has no initializer here and starts null. ProductId
    /// starts as none.
    /// </summary>
    [DataMember] public KeyValueSO[] AdditionalData { get; set; }

    [DataMember] public RemotePDSOType PdType { get; set; }

    [DataMember] public Option<string> ProductId { get; set; } = Option.None<string>();
  }
}
