/*
 * Progress snapshot of a restore: status, result code and the same section counters that
 * RestoreRequestSO carries, without any of the request details.
 */
using OnlineSOs.Enumerations.Backups;
using System.Runtime.Serialization;

namespace OnlineSOs.Entities
{
	[DataContract]
	public class RestoreSystemInformationSO
	{
		[DataMember]
		public BackupRequestStatusSOType Status { get; set; }
		[DataMember]
		public int ResultCode { get; set; }
		[DataMember]
		public int SectionsToRestore { get; set; }
		[DataMember]
		public int RestoredSections { get; set; }
		[DataMember]
		public int NextSectionToRestoreID { get; set; }
		public RestoreSystemInformationSO()
		{
		}
	}
}
