/*
 * Data contract naming an R key and its installation by id, with the TokenKeySO and access token
 * sent along with the deletion.
 */
using OnlineSOs.Misc.TokenKey;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.AAKeys
{
	/// <summary>
	/// Deletes R key IDRKey from installation IDInstallation.
	/// </summary>
	[DataContract()]
	public class DeleteRKeyServerMessage
	{
		private TokenKeySO _TokenKey;

		public DeleteRKeyServerMessage()
		{
			// Only TokenKey is defaulted; AccessToken starts null and both ids start at 0.
			this._TokenKey = new TokenKeySO();
		}

		[DataMember()]
		public string AccessToken { get; set; }

		[DataMember()]
		public int IDRKey { get; set; }

		[DataMember()]
		public int IDInstallation { get; set; }

		[DataMember()]
		public TokenKeySO TokenKey { get { return this._TokenKey; } set { this._TokenKey = value; } }
	}
}
