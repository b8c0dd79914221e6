/*
 * Describes a backup request for a system, the requesting user, its status, type and the timing
 * and result of its processing.
 */
using System;
using Types.Entities.Misc;
namespace Interfaces.Entities.BackupRequests
{
  public interface IBackupRequest
  {
    int BackupRequestID { get; set; }
    int SystemIDInstallation { get; set; }
    int SystemID { get; set; }
    DateTime RequestDateTime { get; set; }
    int UserIDInstallation { get; set; }
    int UserID { get; set; }
    BackupRequestStatus Status { get; set; }
    /// <summary>
    /// ProcessedDateTime is a non-nullable DateTime, so an unprocessed request still carries some
    /// value here.
    /// </summary>
    DateTime ProcessedDateTime { get; set; }
    int ResultCode { get; set; }
    string CYMENEX { get; set; }
    BackupRequestType Type { get; set; }
  }
}
