/*
 * Imported key with a name, a marking, its group's external ID and its own, key/value features and
 * extra data, and an optional product ID.
 */
using System;
using System.Runtime.Serialization;
using Optional;

namespace OnlineSOs.Misc.Systems
{
  [DataContract]
  [Serializable]
  public class ImportedKeySO
  {
    [DataMember] public string Name { get; set; }
    [DataMember] public string Marking { get; set; }

    [DataMember] public string GroupExternalId { get; set; }

    [DataMember] public string ExternalId { get; set; }

    [DataMember] public KeyValueSO[] Features { get; set; }

    /// <summary>
    /// AdditionalData starts as an empty array and ProductId as none, but Features starts null.
    /// </summary>
    [DataMember] public KeyValueSO[] AdditionalData { get; set; } = Array.Empty<KeyValueSO>();

    [DataMember] public Option<string> ProductId { get; set; } = Option.None<string>();
  }
}
