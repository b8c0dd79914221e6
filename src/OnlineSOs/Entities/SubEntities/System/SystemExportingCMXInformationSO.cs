/*
 * State of a CMX export held in public fields: nullable time, version number, publishing request
 * status, result code and username, which starts empty.
 */
using System;
using System.Runtime.Serialization;
using OnlineSOs.Enumerations.PublishisingRequest;

namespace OnlineSOs.Entities.SubEntities.System
{
  [DataContract]
  public class SystemExportingCMXInformationSO
  {
    [DataMember]
    public DateTime? DateTime;

    [DataMember]
    public int Version;

    [DataMember]
    public PublishingRequestStatusSOType Status;

    [DataMember]
    public int ResultCode;

    [DataMember]
    public String Username = string.Empty;
  }
}
