/*
 * Serializable schedule for automatic backups: an on/off switch, a start time of day and an
 * optional end time gated by its own flag, with a record version.
 */
using System;
using System.Runtime.Serialization;

namespace OnlineSOs.Entities
{
	[DataContract]
	public class ConfigurationAutomaticBackupSettingsSO
	{
		[DataMember]
		public bool EnableAutomaticBackups { get; set; }

		[DataMember]
		public TimeSpan StartAutomaticBackupsTime { get; set; }

		/// <summary>
		/// The end time is kept separately from this flag, so it keeps its value even while the
		/// flag is false.
		/// </summary>
		[DataMember]
		public bool EnableEndAutomaticBackupTime { get; set; }

		[DataMember]
		public TimeSpan EndAutomaticBackupsTime { get; set; }

		[DataMember]
		public int RecordVersion { get; set; }
	}
}
