/*
 * Export state that holds only the CMX export details; the constructor creates them, so a newly
 * built instance has a non-null ExportingInformation_CMX.
 */
using System.Runtime.Serialization;
using OnlineSOs.Enumerations.PublishisingRequest;

namespace OnlineSOs.Entities.SubEntities.System
{
  [DataContract]
  public class SystemExportingInformationSO
  {
    public SystemExportingInformationSO()
    {
      ExportingInformation_CMX = new SystemExportingCMXInformationSO();
    }

    [DataMember]
    public SystemExportingCMXInformationSO ExportingInformation_CMX { get; set; }
    
  }
}
