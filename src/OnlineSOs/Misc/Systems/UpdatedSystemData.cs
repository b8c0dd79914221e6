/*
 * Plain class with no serialization attributes, holding updated project name, time zone, branding
 * code, customer number, key/value data and cylinder-group flag.
 */
using System;


namespace OnlineSOs.Misc.Systems
{
  public class UpdatedSystemData
  {
    public string ProjectName { get; set; }

    public string TimeZone { get; set; }

    public int BrandingCode { get; set; }

    public string CustomerNumber { get; set; }

    public KeyValueSO[] AdditionalData { get; set; }

    public bool CylinderGroupsEnabled { get; set; }
  }
}
