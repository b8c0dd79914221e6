/*
 * Restore request state of a system: a nullable request time and a status that reuses the backup
 * request status enumeration.
 */
using System.Runtime.Serialization;
using System;
using OnlineSOs.Enumerations.Backups;

namespace OnlineSOs.Entities.SubEntities.System
{

  [DataContract]
  public class SystemRestoreInformationSO
  {
    [DataMember]
    public DateTime? RequestedDateTime { get; set; }

    [DataMember]
    public BackupRequestStatusSOType Status { get; set; }
  }
}
