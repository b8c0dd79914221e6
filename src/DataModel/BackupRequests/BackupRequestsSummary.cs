using System.Collections.Generic;
using Interfaces.Entities.BackupRequests;

namespace DataModel.BackupRequests
{
	/// <summary>
	/// The backup requests of a user's installation, split into processed and unprocessed ones.
	/// </summary>
	public class BackupRequestsSummary : IBackupRequestsSummary
	{
		public List<IBackupRequest> ProcessedRequests { get; set; }
		public List<IBackupRequest> UnprocessedRequests { get; set; }
	}
}
