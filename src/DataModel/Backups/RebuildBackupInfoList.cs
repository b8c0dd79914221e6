using System;
using Interfaces.Services.Backups;
using Types.CustomTask.RebuildBackupsList;
using Types.General;

namespace DataModel.Backups
{
	/// <summary>
	/// The state of the task that rebuilds the list of backups from the stored backup files.
	/// </summary>
	public class RebuildBackupInfoList : IRebuildBackupInfoList
	{
		public AACompanyCode AACompanyCode { get; set; }
		public bool RebuildBackupListTaskInProgress { get; set; }
		public DateTime RebuildStartedAt { get; set; }
		public string RebuildStartedBy { get; set; }
		public RebuildBackupInfoListState RebuildState { get; set; }
		public int NewBackupFilesFound { get; set; }
	}
}
