using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Backups
{
	/// <summary>
	/// Clears manual restore requests for the system identified by CYMENEX.
	/// </summary>
	[DataContract()]
	public class CleanManualRestoreRequestsServerMessage
	{
		/// <summary>
		/// There is no parameterless constructor. The serializer does not need one, but code that
		/// builds this message must supply CYMENEX.
		/// </summary>
		public CleanManualRestoreRequestsServerMessage(string cymenex)
		{
			this.CYMENEX = cymenex;
		}

		[DataMember()]
		public string CYMENEX { get; set; }

		[DataMember()]
		public string AccessToken { get; set; }

		[DataMember()]
		public Misc.TokenKey.TokenKeySO TokenKey { get; set; }
	}
}
