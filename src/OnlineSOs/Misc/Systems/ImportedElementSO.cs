/*
 * Imported element base with an external ID string, from which ImportedRemotePDSO derives.
 */
using System;
using System.Runtime.Serialization;

namespace OnlineSOs.Misc.Systems
{
  [DataContract]
  [Serializable]
  public class ImportedElementSO
  {
    [DataMember] public string ExternalId { get; set; }
  }
}
