using Interfaces.Services.Systems;
using Types.Entities.Misc;

namespace DataModel.Backups
{
	/// <summary>
	/// The progress of a system restore: its status and the sections restored so far.
	/// </summary>
	public class RestoreSystemInformation : IRestoreSystemInformation
	{
		public BackupRequestStatus Status { get; set; }
		public int SectionsToRestore { get; set; }
		public int RestoredSections { get; set; }
		public int NextSectionToRestoreID { get; set; }
		public int ResultCode { get; set; }
	}
}
