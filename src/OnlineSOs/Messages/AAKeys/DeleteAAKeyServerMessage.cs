/*
 * Data contract naming one key by IDAAKey, plus the TokenKeySO and access token sent with its
 * deletion.
 */
using OnlineSOs.Misc.TokenKey;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.AAKeys
{
	/// <summary>
	/// Deletes key IDAAKey under the given TokenKey.
	/// </summary>
	[DataContract()]
	public class DeleteAAKeyServerMessage
	{
		private TokenKeySO _TokenKey;

		public DeleteAAKeyServerMessage()
		{
			// Only TokenKey gets a default here; AccessToken stays null and IDAAKey stays 0 until
			// set.
			this._TokenKey = new TokenKeySO();
		}

		[DataMember()]
		public string AccessToken { get; set; }

		[DataMember()]
		public int IDAAKey { get; set; }

		[DataMember()]
		public TokenKeySO TokenKey { get { return this._TokenKey; } set { this._TokenKey = value; } }
	}
}
