using System;
using Interfaces.Entities.BackupRequests;
using Types.Entities.Misc;

namespace DataModel.BackupRequests
{
	/// <summary>
	/// A request to back up a system: who asked, when, and how the server handled it.
	/// </summary>
	public class BackupRequest : IBackupRequest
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
	}
}
