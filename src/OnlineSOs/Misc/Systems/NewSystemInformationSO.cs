/*
 * Describes a system to create: type, project, branding code, a CLIQ Go cylinder limit, image
 * bytes, notes, creation time and address. It also holds the time zone, a CYMENEX string, an
 * optional ID card, the creating installation, a customer number and a cylinder-groups flag.
 */
using System;
using System.Runtime.Serialization;
using OnlineSOs.Entities.SubEntities.General;
using OnlineSOs.Enumerations.Systems;
using Optional;


namespace OnlineSOs.Misc.Systems
{
  [DataContract]
  [Serializable]
  public class NewSystemInformationSO
  {
    [DataMember] public SystemSOType SystemType { get; set; }

    [DataMember] public string Project { get; set; }

    [DataMember] public int BrandingCode { get; set; }

    [DataMember] public int MaxNumberOfCLIQGoCylinders { get; set; }

    [DataMember] public byte[] Image { get; set; }

    [DataMember] public string Notes { get; set; }

    /// <summary>
    /// With no initializer this starts at DateTime.MinValue.
    /// </summary>
    [DataMember] public DateTime CreationInformationDateTime { get; set; }

    [DataMember] public AddressSO Address { get; set; }

    [DataMember] public string TimeZone { get; set; }

    [DataMember] public string SystemCYMENEX { get; set; }

    /// <summary>
    /// Unlike ImportedKeySO.ProductId, this Option has no initializer.
    /// </summary>
    [DataMember] public Option<string> IDCard { get; set; }

    [DataMember] public int IDInstallationCreated { get; set; }

    [DataMember] public string CustomerNumber { get; set; }

    [DataMember] public bool CylinderGroupsEnabled { get; set; }
  }
}
