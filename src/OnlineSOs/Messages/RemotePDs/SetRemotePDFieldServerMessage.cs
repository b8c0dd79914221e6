/*
 * Request contract changing one remote PD field, numbered by IDField, from OldValue to NewValue.
 * It also carries the containing installation and system, and the RecordVersion the caller holds.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.RemotePDs
{
	[DataContract]
	public class SetRemotePDFieldServerMessage
	{
		/// <summary>
		/// Strings start as empty and IDs as 0. RecordVersion is not assigned here, so it stays 0
		/// by default.
		/// </summary>
		public SetRemotePDFieldServerMessage()
		{
			this.AccessToken = "";
			this.IDInstallation = 0;
			this.IDSystem = 0;
			this.IDRemotePD = 0;
			this.IDField = 0;
			this.OldValue = "";
			this.NewValue = "";
		}

		[DataMember]
		public string AccessToken { get; set; }

		[DataMember]
		public int IDInstallation { get; set; }

		[DataMember]
		public int IDSystem { get; set; }

		[DataMember]
		public int IDRemotePD { get; set; }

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
