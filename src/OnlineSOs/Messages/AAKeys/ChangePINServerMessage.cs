/*
 * Request to change a key's PIN, carrying an access token, a token key, the new PIN and
 * authentication data.
 */
using OnlineSOs.Misc.TokenKey;
using OnlineSOs.SecureServerMessages;

namespace OnlineSOs.Messages.AAKeys
{
	[global::System.Runtime.Serialization.DataContract()]
	public class ChangePINServerMessage
	{
		[global::System.Runtime.Serialization.DataMember()]
		public string AccessToken { get; set; }

		[global::System.Runtime.Serialization.DataMember()]
		public TokenKeySO TokenKey { get; set; }

		[global::System.Runtime.Serialization.DataMember()] 
		public ProtectedStringSerializable NewPIN { get; set; }

		[global::System.Runtime.Serialization.DataMember()]
		public AuthenticationData AuthenticationData { get; set; }

		/// <summary>
		/// Builds the secure message from TokenKey, NewPIN and AuthenticationData plus the key ID
		/// the caller passes in; AccessToken is not passed on.
		/// </summary>
		public ChangePINSecureServerMessage CreateSecureServerMessage(int idAaKey)
		{
			return new ChangePINSecureServerMessage(TokenKey, idAaKey, NewPIN, AuthenticationData);
		}
	}
}
