/*
 * Request to delete one firmware entry by ID, sent with an access token and a token key.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Downloaders
{
	[DataContract()]
	public class DeleteFirmwareServerMessage
	{
		/// <summary>
		/// Starts AccessToken empty, TokenKey as a new TokenKeySO and IDFirmware at 0.
		/// </summary>
		public DeleteFirmwareServerMessage()
		{
			this.AccessToken = "";
			this.TokenKey = new Misc.TokenKey.TokenKeySO();
			this.IDFirmware = 0;
		}

		[DataMember()]
		public string AccessToken { get; set; }

		[DataMember()]
		public Misc.TokenKey.TokenKeySO TokenKey { get; set; }

		[DataMember()]
		public int IDFirmware { get; set; }
	}
}
