/*
 * Carries the installation, the backup ID, CYMENEX, the user and the user's installation, plus an
 * access token and a token key.
 */
using OnlineSOs.Misc.TokenKey;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Backups
{
	/// <summary>
	/// Asks the server to restore the backup BackupInfoID for the system identified by CYMENEX.
	/// </summary>
	[DataContract()]
	public class RequestRestoreBackupServerMessage
	{
		/// <summary>
		/// Leaves every member at its default until assigned.
		/// </summary>
		public RequestRestoreBackupServerMessage()
		{

		}

		/// <summary>
		/// Sets every member except AccessToken; backupInfoID comes fifth in the argument list,
		/// after idUser, although BackupInfoID is the second member.
		/// </summary>
		public RequestRestoreBackupServerMessage(int idInstallation, string cymenex, int idUserInstallation, int idUser, int backupInfoID, TokenKeySO tokenKey)
		{ 
			this.IDInstallation = idInstallation;
			this.BackupInfoID = backupInfoID;
			this.CYMENEX = cymenex;
			this.IDUserInstallation = idUserInstallation;
			this.IDUser = idUser;
			this.TokenKey = tokenKey;
		}

		[DataMember()]
		public int IDInstallation { get; set; }
		[DataMember()]
		public int BackupInfoID { get; set; }
		[DataMember()]
		public string CYMENEX { get; set; }
		[DataMember()]
		public int IDUserInstallation { get; set; }
		[DataMember()]
		public int IDUser { get; set; }
		[DataMember()]
		public string AccessToken { get; set; }
		[DataMember()]
		public TokenKeySO TokenKey { get; set; }
	}
}
