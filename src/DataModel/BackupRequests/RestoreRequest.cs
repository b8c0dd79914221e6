using Interfaces.Entities.BackupRequests;

namespace DataModel.BackupRequests
{
	/// <summary>
	/// A request to restore a system from a backup: the request's own fields and its progress by
	/// sections.
	/// </summary>
	public class RestoreRequest : BackupRequest, IRestoreRequest
	{
		public int IDBackupInfo { get; set; }
		public int SectionsToRestore { get; set; }
		public int RestoredSections { get; set; }
		public int NextSectionToRestoreID { get; set; }
	}
}
