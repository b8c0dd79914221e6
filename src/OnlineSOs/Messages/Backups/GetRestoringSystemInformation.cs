using OnlineSOs.Misc.TokenKey;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Backups
{
	/// <summary>
	/// Queries restore status for the system identified by CYMENEX.
	/// </summary>
	[DataContract()]
	public class GetRestoringSystemInformation
	{
		/// <summary>
		/// Only AccessToken gets a default. CYMENEX and TokenKey stay null unless they are set.
		/// </summary>
		public GetRestoringSystemInformation()
		{
			this.AccessToken = "";
		}

		[DataMember()]
		public string CYMENEX { get; set; }
		[DataMember()]
		public TokenKeySO TokenKey { get; set; }
		[DataMember()]
		public string AccessToken { get; set; }
	}
}
