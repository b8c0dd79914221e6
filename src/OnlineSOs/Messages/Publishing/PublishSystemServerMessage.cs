/*
 * Request contract to publish a system. It carries the system's installation and ID, a user
 * installation and user ID, a CYMENEX string, a TokenKeySO and an optional GdprAction.
 */
using OnlineSOs.Entities;
using OnlineSOs.Misc.TokenKey;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Publishing
{
	[DataContract]
	public class PublishSystemServerMessage
	{
		public PublishSystemServerMessage() { }

		/// <summary>
		/// The idInstallation argument is stored in IDSystemInstallation. AccessToken is not among
		/// the parameters, so it stays null unless it is set afterwards.
		/// </summary>
		public PublishSystemServerMessage(int idInstallation, int idsystem, int idUserInstallation, int idUser, string cymenex, TokenKeySO tokenKey, GdprAction? gdprAction)
		{
			this.IDSystemInstallation = idInstallation;
			this.IDSystem = idsystem;
			this.IDUserInstallation = idUserInstallation;
			this.IDUser = idUser;
			this.CYMENEX = cymenex;
			this.TokenKey = tokenKey;
			this.GdprAction = gdprAction;
		}

		[DataMember]
		public int IDSystemInstallation { get; set; }

		[DataMember]
		public int IDSystem { get; set; }

		[DataMember]
		public int IDUserInstallation { get; set; }

		[DataMember]
		public int IDUser { get; set; }

		[DataMember]
		public string CYMENEX { get; set; }

		[DataMember]
		public string AccessToken { get; set; }

		[DataMember]
		public TokenKeySO TokenKey { get; set; }

		[DataMember]
		public GdprAction? GdprAction { get; set; }
	}
}
