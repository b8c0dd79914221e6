/*
 * Carries the same request fields as BackupRequestSO without inheriting from it, and adds the
 * requesting user's name, an IDBackupInfo reference and progress counters for a restore that runs
 * section by section. SectionsToRestore, RestoredSections and NextSectionToRestoreID are plain
 * values; nothing here keeps them consistent with each other.
 */
using OnlineSOs.Enumerations.Backups;
using System;
using System.Runtime.Serialization;

namespace OnlineSOs.Entities
{
	[DataContract]
	public class RestoreRequestSO
	{
		[DataMember]
		public int BackupRequestID { get; set; }
		[DataMember]
		public int SystemIDInstallation { get; set; }
		[DataMember]
		public int SystemID { get; set; }
		[DataMember]
		public DateTime RequestDateTime { get; set; }
		[DataMember]
		public int UserIDInstallation { get; set; }
		[DataMember]
		public int UserID { get; set; }
		[DataMember]
		public BackupRequestTypeSO RequestType { get; set; }
		[DataMember]
		public BackupRequestStatusSOType Status { get; set; }
		[DataMember]
		public DateTime ProcessedDateTime { get; set; }
		[DataMember]
		public int ResultCode { get; set; }
		[DataMember]
		public string CYMENEX { get; set; }
		[DataMember]
		public string UserName { get; set; }
		[DataMember]
		public int IDBackupInfo { get; set; }
		[DataMember]
		public int SectionsToRestore { get; set; }
		[DataMember]
		public int RestoredSections { get; set; }
		[DataMember]
		public int NextSectionToRestoreID { get; set; }
		/// <summary>
		/// The empty constructor leaves every member at its default: zeros, null strings and
		/// default DateTime values.
		/// </summary>
		public RestoreRequestSO()
		{
		}
	}
}
