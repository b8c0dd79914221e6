/*
 * Request to delete one backup request by ID, sent with a token key.
 */
using OnlineSOs.Misc.TokenKey;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Backups
{
	[DataContract()]
	public class DeleteBackupRequestServerMessage
	{
		/// <summary>
		/// Leaves BackupRequestID at 0 and TokenKey null until assigned.
		/// </summary>
		public DeleteBackupRequestServerMessage()
		{ 
		}

		public DeleteBackupRequestServerMessage(int backupRequestID, TokenKeySO tokenKey)
		{ 
			this.BackupRequestID = backupRequestID;
			this.TokenKey = tokenKey;
		}

		[DataMember()]
		public int BackupRequestID { get; set; }
		[DataMember()]
		public TokenKeySO TokenKey { get; set; }
	}
}
