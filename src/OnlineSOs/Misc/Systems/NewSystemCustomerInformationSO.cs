/*
 * Customer details for a new system: display name, email, mobile phone with a separate prefix, and
 * a private-end-user flag. It also holds an address made of two lines, city, zip, state, country
 * and country code. No defaults are set, so every string starts null.
 */
using System;
using System.Runtime.Serialization;


namespace OnlineSOs.Misc.Systems
{
  [DataContract]
  [Serializable]
  public class NewSystemCustomerInformationSO
  {
    [DataMember] public string DisplayName { get; set; }

    [DataMember] public string Email { get; set; }

    [DataMember] public string MobilePhone { get; set; }

    [DataMember] public string PrefixPhone { get; set; }

    [DataMember] public bool PrivateEndUser { get; set; }

    [DataMember] public string Address1 { get; set; }

    [DataMember] public string Address2 { get; set; }

    [DataMember] public string City { get; set; }

    [DataMember] public string ZipCode { get; set; }

    [DataMember] public string State { get; set; }

    [DataMember] public string Country { get; set; }

    [DataMember] public string CountryCode { get; set; }
  }
}
