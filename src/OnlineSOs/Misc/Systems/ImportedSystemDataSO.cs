/*
 * Bundles new-system information and its external key/value data with the company code it is
 * imported under.
 */
using System;
using System.Runtime.Serialization;
using OnlineSOs.Enumerations.General;


namespace OnlineSOs.Misc.Systems
{
  [DataContract]
  [Serializable]
  public class ImportedSystemDataSO
  {
    [DataMember] public NewSystemInformationSOWithExternalKeyValueData NewSystemInformationWithExternalKeyValueData { get; set; }

    [DataMember] public AACompanyCodeSO AaCode { get; set; }
  }
}
