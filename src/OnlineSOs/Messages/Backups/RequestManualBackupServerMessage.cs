/*
 * Request for a manual backup of one system, naming the installation, the system ID, CYMENEX, the
 * user and the user's installation, with a token key.
 */
using OnlineSOs.Misc.TokenKey;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Backups
{
	[DataContract()]
	public class RequestManualBackupServerMessage
	{
		/// <summary>
		/// Leaves every member at its default until assigned.
		/// </summary>
		public RequestManualBackupServerMessage()
		{ 
		}

		/// <summary>
		/// Sets every member except AccessToken, which stays null unless set afterwards.
		/// </summary>
		public RequestManualBackupServerMessage(int idInstallation, int idsystem, string cymenex, int idUserInstallation, int idUser, TokenKeySO tokenKey)
		{
			this.IDInstallation = idInstallation;
			this.IDSystem = idsystem;
			this.CYMENEX = cymenex;
			this.IDUserInstallation = idUserInstallation;
			this.IDUser = idUser;
			this.TokenKey = tokenKey;
		}

		[DataMember()]
		public int IDInstallation { get; set; }
		[DataMember()]
		public int IDSystem { get; set; }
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
