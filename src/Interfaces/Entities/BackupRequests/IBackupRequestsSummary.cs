/*
 * Splits backup requests into two settable lists, processed and unprocessed.
 */
using System.Collections.Generic;

namespace Interfaces.Entities.BackupRequests
{
  public interface IBackupRequestsSummary
  {
    List<IBackupRequest> ProcessedRequests { get; set; }
    List<IBackupRequest> UnprocessedRequests { get; set; }
  }
}
