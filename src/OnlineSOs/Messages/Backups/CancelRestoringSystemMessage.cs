using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Backups
{
	/// <summary>
	/// Cancels an ongoing restore for the system identified by CYMENEX.
	/// </summary>
	[DataContract()]
	public class CancelRestoringSystemMessage
	{
		public CancelRestoringSystemMessage()
		{ 
		}

		/// <summary>
		/// AccessToken and CYMENEX stay null unless they are set.
		/// </summary>
		[DataMember()]
		public string AccessToken { get; set; }

		[DataMember()]
		public string CYMENEX { get; set; }
	}
}
