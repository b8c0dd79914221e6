/*
 * Backup state of a system: nullable times of the last backup and of the last failed attempt, that
 * attempt's result code, and the current request status.
 */
using System;
using System.Runtime.Serialization;
using OnlineSOs.Enumerations.Backups;

namespace OnlineSOs.Entities.SubEntities.System
{
  [DataContract]
  public class SystemBackupInformationSO
  {
    [DataMember]
    public DateTime? LastFailedBackupAttemptDateTime { get; set; }

    [DataMember]
    public DateTime? LastBackupDateTime { get; set; }

    [DataMember]
    public int LastFailedBackupAttemptResultCode { get; set; }

    [DataMember]
    public BackupRequestStatusSOType Status { get; set; }
  }
}
