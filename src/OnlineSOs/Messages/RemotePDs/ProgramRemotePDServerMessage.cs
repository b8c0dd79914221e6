/*
 * Request contract to program one remote PD in a system. It carries a TokenKeySO, the remote PD
 * API version, an optional Marking and a ReprogramRemotePD flag.
 */
using OnlineSOs.Misc;
using OnlineSOs.Misc.TokenKey;
using Optional;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.RemotePDs
{
	[DataContract]
	public class ProgramRemotePDServerMessage
	{
		/// <summary>
		/// Gives TokenKey and RemotePDAPIVersion non-null starting values, with all four version
		/// parts set to 0, so both are present even if never assigned. AccessToken stays null.
		/// </summary>
		public ProgramRemotePDServerMessage() 
		{
			this.TokenKey = new TokenKeySO();
			this.RemotePDAPIVersion = new ProgramVersionSO(0, 0, 0, 0);
			this.ReprogramRemotePD = false;
		}

		[DataMember]
		public string AccessToken { get; set; }

		[DataMember]
		public TokenKeySO TokenKey { get; set; }

		[DataMember]
		public ProgramVersionSO RemotePDAPIVersion { get; set; }

		[DataMember]
		public int IDInstallation { get; set; }

		[DataMember]
		public int IDSystem { get; set; }

		[DataMember]
		public int IDRemotePD { get; set; }

		[DataMember]
		public Option<string> Marking { get; set; }

		[DataMember]
		public bool ReprogramRemotePD { get; set; }
	}
}
