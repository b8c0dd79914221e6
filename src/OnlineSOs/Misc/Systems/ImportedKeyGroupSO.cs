/*
 * Imported key group, holding a name and an external ID string as data members.
 */
using System;
using System.Runtime.Serialization;

namespace OnlineSOs.Misc.Systems
{
  [DataContract]
  [Serializable]
  public class ImportedKeyGroupSO
  {
    [DataMember] public string Name { get; set; }
    [DataMember] public string ExternalId { get; set; }
  }
}
