using System;
using Interfaces.Entities.BackupRequests;
using Types.Entities.Misc;

namespace DataModel.BackupRequests
{
	/// <summary>
	/// A request to restore a system from a backup, with its progress by sections.
	/// </summary>
	public class RestoreRequest : IRestoreRequest
	{
		public int BackupRequestID { get; set; }
		public int SystemIDInstallation { get; set; }
		public int SystemID { get; set; }
		public DateTime RequestDateTime { get; set; }
		public int UserIDInstallation { get; set; }
		public int UserID { get; set; }
		public BackupRequestStatus Status { get; set; }
		public DateTime ProcessedDateTime { get; set; }
		public int ResultCode { get; set; }
		public string CYMENEX { get; set; }
		public BackupRequestType Type { get; set; }
		public int IDBackupInfo { get; set; }
		public int SectionsToRestore { get; set; }
		public int RestoredSections { get; set; }
		public int NextSectionToRestoreID { get; set; }
	}
}
