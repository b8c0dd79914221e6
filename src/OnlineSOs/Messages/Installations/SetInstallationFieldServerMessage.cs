/*
 * Request contract changing one installation field, numbered by IDField, from OldValue to
 * NewValue. It also carries the RecordVersion the caller last read.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Installations
{
	[DataContract]
	public class SetInstallationFieldServerMessage
	{
		/// <summary>
		/// Strings start as empty, not null. RecordVersion is not assigned here, so it stays 0.
		/// </summary>
		public SetInstallationFieldServerMessage()
		{
			this.AccessToken = "";
			this.IDInstallation = 0;
			this.IDField = 0;
			this.OldValue = "";
			this.NewValue = "";
		}

		[DataMember]
		public string AccessToken { get; set; }

		[DataMember]
		public int IDInstallation { get; set; }

		[DataMember]
		public int RecordVersion { get; set; }

		[DataMember]
		public int IDField { get; set; }

		[DataMember]
		public string OldValue { get; set; }

		[DataMember]
		public string NewValue { get; set; }
	}
}
