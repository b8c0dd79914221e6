/*
 * Data contract carrying an access token and a TokenKeySO, the two members a create-key request
 * sends.
 */
using OnlineSOs.Misc.TokenKey;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.AAKeys
{
	/// <summary>
	/// Creates a key under the given TokenKey.
	/// </summary>
	[DataContract()]
	public class CreateAAKeyServerMessage
	{
		private TokenKeySO _TokenKey;

		public CreateAAKeyServerMessage()
		{
			this.AccessToken = "";
			// Gives instances built in code an empty token and a new TokenKeySO rather than null.
			this._TokenKey = new TokenKeySO();
		}

		[DataMember()]
		public string AccessToken { get; set; }

		[DataMember()]
		public TokenKeySO TokenKey { get { return this._TokenKey; } set { this._TokenKey = value; } }
	}
}
