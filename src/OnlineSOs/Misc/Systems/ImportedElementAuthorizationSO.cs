/*
 * Pairs an element's external ID with the AuthorizationType imported for it. It is marked for both
 * data-contract and [Serializable] use.
 */
using System;
using System.Runtime.Serialization;
using OnlineSOs.Enumerations.General;


namespace OnlineSOs.Misc.Systems
{
  [DataContract]
  [Serializable]
  public class ImportedElementAuthorizationSO
  {
    [DataMember] public string ExternalId { get; set; }

    [DataMember] public AuthorizationType ImportedAuthorizationType { get; set; }
  }
}
