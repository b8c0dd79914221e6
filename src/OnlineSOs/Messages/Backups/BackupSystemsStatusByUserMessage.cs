/*
 * Request for backup status of systems that belong to a user, sent with a token key and an access
 * token.
 */
using OnlineSOs.Misc.TokenKey;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Backups
{
	[DataContract()]
	public class BackupSystemsStatusByUserMessage
	{
		/// <summary>
		/// Only AccessToken gets a default, so TokenKey stays null.
		/// </summary>
		public BackupSystemsStatusByUserMessage()
		{
			this.AccessToken = "";
		}

		[DataMember()]
		public int IDUserInstallation { get; set; }

		[DataMember()]
		public int IDUser { get; set; }

		[DataMember()]
		public TokenKeySO TokenKey { get; set; }

		[DataMember()]
		public string AccessToken { get; set; }
	}
}
