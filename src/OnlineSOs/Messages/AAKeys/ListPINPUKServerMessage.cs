/*
 * Request to list PINs and PUKs for one installation.
 */
using OnlineSOs.Misc.TokenKey;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.AAKeys
{
	[DataContract()]
	public class ListPINPUKServerMessage
	{
		/// <summary>
		/// TokenKey starts as a new TokenKeySO rather than null, while AccessToken stays null.
		/// </summary>
		public ListPINPUKServerMessage()
		{
			this.TokenKey = new TokenKeySO();
		}

		[DataMember()]
		public TokenKeySO TokenKey { get; set; }

		[DataMember()]
		public string AccessToken { get; set; }

		[DataMember()]
		public int IDInstallation { get; set; }
	}
}
